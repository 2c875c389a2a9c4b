/*
 * Keeps one static, process-wide map from string keys to integer values.
 */
using System.Collections.Generic;

internal class StringSwitchTable
{
    /// <summary>
    /// Null until some code assigns it.
    /// </summary>
    internal static Dictionary<string, int> Map;
}
