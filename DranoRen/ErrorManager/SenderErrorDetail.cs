/*
 * Serializable error record for sender-side faults, holding a message, a description and a list of
 * element strings, each exposed as a data member. The shorter constructors chain down to the
 * three-argument one, which defaults the description to an empty string and the list to empty.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DranoRen.ErrorManager
{
    [DataContract]
    public class SenderErrorDetail
    {
        /// <summary>
        /// Starts empty, so a null list passed to a constructor leaves an empty list. A non-null
        /// list replaces it by reference and is not copied.
        /// </summary>
        List<string> errorElements = new List<string>();

        private string errorMessage;
        private string errorDescription;

        
        public SenderErrorDetail(string message)
            : this(message, null)
        {
        }

        public SenderErrorDetail(string message, List<string> elements)
            : this(message, "", elements)
        {
        }

        public SenderErrorDetail(string message, string description, List<string> elements)
        {
            this.errorMessage = message;
            this.errorDescription = description;
            if (elements != null)
                this.errorElements = elements;
        }

        [DataMember(Name = "ErrorMessage", IsRequired = false, Order = 0)]
        public string ErrorMessage
        {
            get { return this.errorMessage; }
            set { this.errorMessage = value; }
        }

        [DataMember(Name = "ErrorDescription", IsRequired = true, Order = 1)]
        public string ErrorDescription
        {
            get { return this.errorDescription; }
            set { this.errorDescription = value; }
        }

        /// <summary>
        /// The property named ErrorHoster holds the element list, which is serialized under the
        /// name ErrorElements.
        /// </summary>
        [DataMember(Name = "ErrorElements", IsRequired = true, Order = 2)]
        public List<string> ErrorHoster
        {
            get { return this.errorElements; }
            set { this.errorElements = value; }
        }
    }
}
