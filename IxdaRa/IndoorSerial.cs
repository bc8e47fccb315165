/*
 * Defines the IndoorSerial record (ID, serial and sub-serial names, generation, remark, image,
 * level and display order) and an equality comparer that treats two records as the same when their
 * IDs match. The comparer lets hash-based collections and LINQ calls such as Distinct collapse
 * records that share an ID even when their other fields differ.
 */
using System.Collections.Generic;

namespace IxdaRa
{
    /// <summary>
    /// IndoorSerial
    /// </summary>
    public class IndoorSerial
    {
        public IndoorSerial()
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

    public class IndoorSerialComparer :IEqualityComparer<IndoorSerial>
    {

        /// <summary>
        /// Compares only ID, so two records that differ in every other field still count as equal.
        /// </summary>
        public bool Equals(IndoorSerial row1, IndoorSerial row2)
        {
            return row1.ID == row2.ID ? true : false;
        }

        /// <summary>
        /// Returns the ID itself as the hash, which agrees with Equals because equal IDs give equal
        /// hashes; IDs 3 and 3 both hash to 3, while 3 and 4 hash apart.
        /// </summary>
        public int GetHashCode(IndoorSerial row)
        {
            int hCode = row.ID;
            return hCode;
        }
    }
}
