namespace CPS.Data
{
    /// <summary>
    /// 联系人呼叫类型（联系人页呼叫类型列的序号）
    /// </summary>
    public enum CallType
    {
        All_Call = 2,
    }
}
