/*
 * Serializable error record holding a message, a description and a hoster, exposed through
 * data-contract properties so it can travel in a service reply or fault. The two-argument
 * constructor fills the description with an empty string rather than null.
 */
using System.Runtime.Serialization;

namespace DranoRen.ErrorManager
{
    [DataContract]
    public class ReceiverErrorDetail
    {
        private string errorMessage;
        private string errorDescription;
        private string errorHoster;


        public ReceiverErrorDetail(string message, string hoster)
            : this(message, "", hoster)
        {
        }

        public ReceiverErrorDetail(string message, string description, string hoster)
        {
            this.errorMessage = message;
            this.errorDescription = description;
            this.errorHoster = hoster;
        }

        /// <summary>
        /// Optional on the wire, unlike the other two members; the Order values fix the element
        /// sequence as message, description, hoster.
        /// </summary>
        [DataMember(Name = "ErrorMessage", IsRequired = false, Order = 0)]
        public string ErrorMessage
        {
            get { return this.errorMessage; }
            set { this.errorMessage = value; }
        }

        /// <summary>
        /// Required: DataContractSerializer rejects incoming data that lacks this element.
        /// </summary>
        [DataMember(Name = "ErrorDescription", IsRequired = true, Order = 1)]
        public string ErrorDescription 
        {
            get { return this.errorDescription; }
            set { this.errorDescription = value; }
        }

        [DataMember(Name = "ErrorHoster", IsRequired = true, Order = 2)]
        public string ErrorHoster
        {
            get { return this.errorHoster; }
            set { this.errorHoster = value; }
        }
    }
}
