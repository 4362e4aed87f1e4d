namespace TelmeNex
{
    /// <summary>
    /// 条码类型
    /// </summary>
    public enum BType
    {
        FULLASCII39, QRCODE, DATAMATRIX, PDF417
    }
}
