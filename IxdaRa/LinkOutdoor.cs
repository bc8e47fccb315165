/*
 * Root holder that ties an outdoor serial and outdoor unit to their wire and to the failed tubes
 * leaving them; it does not derive from EnergyCell and computes nothing.
 */
using System.Collections.Generic;

namespace IxdaRa
{
    public class LinkOutdoor
    {
        private List<LinkTube> _failTubes = new List<LinkTube>();   //不合格的分支
        /// <summary>
        /// 室外机
        /// </summary>
        public OutdoorSerial OutdoorSerial { get; set; }

        public List<LinkTube> FailTubes
        {
            get { return _failTubes; }
        }

        /// <summary>
        /// 室外机线
        /// </summary>
        public AssistMaterial Wire { get; set; }
        public Outdoor Outdoor { get; set; }
    }
}
