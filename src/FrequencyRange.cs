/*
 * Tracks the lowest and highest receive and transmit frequencies across a set of channels. A
 * caller first seeds all four bounds from one real channel, then passes every channel's receive
 * and transmit pair to MaxMinCompara, which widens each bound on its own. The bounds are read back
 * through the properties or the public fields, which hold the same values.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using CPS.Data;


namespace CPS
{
    public class FrequencyRange
    {
        
        /// <summary>
        /// All four bounds start at 0, so the minimums only move if they are seeded first: with a 0
        /// start, a channel at 400.125 leaves MinRxFreq at 0.
        /// </summary>
        public double _maxRxFreq = 0;
        public double _minRxFreq = 0;
        public double _maxTxFreq = 0;
        public double _minTxFreq = 0;
        public Boolean freqoverflow = false;
      
        public double MaxRxFreq
        {
            get
            {
                return this._maxRxFreq;
            }
            set
            {
                this._maxRxFreq = value;
            }
        }
        public double MinRxFreq
        {
            get
            {
                return this._minRxFreq;
            }
            set
            {
                this._minRxFreq = value;
            }
        }

        public double MaxTxFreq
        {
            get
            {
                return this._maxTxFreq;
            }
            set
            {
                this._maxTxFreq = value;
            }
        }
        public double MinTxFreq
        {
            get
            {
                return this._minTxFreq;
            }
            set
            {
                this._minTxFreq = value;
            }
        }
        /// <summary>
        /// Receive and transmit are tracked separately: after seeding 430/440, a pair rx 400 / tx
        /// 410 gives MinRx 400 and MinTx 410, while the maximums stay 430 and 440.
        /// </summary>
        public void MaxMinCompara(double rxfreq,double txfreq)
        {

            rxMaxcompare(rxfreq);
            rxMincompare(rxfreq);
            txMaxcompare(txfreq);
            txMincompare(txfreq);

        }

        public void rxMaxcompare(double data)
        {
            if (data >  MaxRxFreq)
            {
                MaxRxFreq = data;
            }
        }
        public void rxMincompare(double data)
        {
            if (data < MinRxFreq)
            {
                MinRxFreq = data;
            }
        }
        public void txMaxcompare(double data)
        {
            if (data > MaxTxFreq)
            {
                MaxTxFreq = data;
            }
        }
        public void txMincompare(double data)
        {
            if (data < MinTxFreq)
            {
                MinTxFreq = data;
            }
        }
    }
}
