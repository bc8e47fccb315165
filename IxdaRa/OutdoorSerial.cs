namespace IxdaRa
{
    /// <summary>
    /// OutdoorSerial 室外机类别，字段与 IndoorSerial 相同
    /// </summary>
    public class OutdoorSerial : IndoorSerial
    {
    }
}
