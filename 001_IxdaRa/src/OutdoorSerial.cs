namespace IxdaRa
{
    /// <summary>
    /// OutdoorSerial 室外机类别，字段与 IndoorSerial 相同
    /// </summary>
    public class OutdoorSerial
    {
        public OutdoorSerial()
        { }
        #region Model
        private int _id;

        public int ID
        {
            set { _id = value; }
            get { return _id; }
        }

        private string serial;

        public string Serial
        {
            set { serial = value; }
            get { return serial; }
        }

        private string subSerial;

        public string SubSerial
        {
            set { subSerial = value; }
            get { return subSerial; }
        }

        private string subSerialEN;

        public string SubSerialEN
        {
            set { subSerialEN = value; }
            get { return subSerialEN; }
        }

        private int generation;

        public int Generation
        {
            set { generation = value; }
            get { return generation; }
        }

        private string remark;

        public string Remark
        {
            set { remark = value; }
            get { return remark; }
        }

        private string imgName;

        public string ImgName
        {
            set { imgName = value; }
            get { return imgName; }
        }

        private string level;

        public string Level
        {
            set { level = value; }
            get { return level; }
        }

        private int displayOrder;

        public int DisplayOrder
        {
            set { displayOrder = value; }
            get { return displayOrder; }
        }
        #endregion Model
    }
}
