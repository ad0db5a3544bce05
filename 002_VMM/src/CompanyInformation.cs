/*
 * Holds the letterhead text and logo reference for reports as data-contract fields that
 * DataContractSerializer can read and write. It also counts how many text lines a report header
 * will need and makes a field-by-field copy.
 */
using System;
using System.Runtime.Serialization;

namespace VMM
{
    [DataContract]
    public class CompanyInformation
    {
        [DataMember]
        public string CompanyName;
        [DataMember]
        public string AddressOne;
        [DataMember]
        public string AddressTwo;
        [DataMember]
        public string AddressThree;
        [DataMember]
        public string AddressFour;
        [DataMember]
        public string AddressFive;
        [DataMember]
        public string Telephone;
        [DataMember]
        public string Fax;
        [DataMember]
        public string WebSite;
        /// <summary>
        /// Logo is serialised with the other fields but is not a text line, so GetNumberOfLines
        /// skips it.
        /// </summary>
        [DataMember]
        public string Logo;
        [DataMember]
        public string Contact;

        /// <summary>
        /// Counts each non-empty field among the name, the five address lines, telephone, fax, web
        /// site and contact. With only CompanyName and Telephone set the result is 2, and a new,
        /// empty object gives 0.
        /// </summary>
        public int GetNumberOfLines()
        {
            int number_of_lines = 0;

            if (!String.IsNullOrEmpty(this.CompanyName)) number_of_lines++;
            if (!String.IsNullOrEmpty(this.AddressOne)) number_of_lines++;
            if (!String.IsNullOrEmpty(this.AddressTwo)) number_of_lines++;
            if (!String.IsNullOrEmpty(this.AddressThree)) number_of_lines++;
            if (!String.IsNullOrEmpty(this.AddressFour)) number_of_lines++;
            if (!String.IsNullOrEmpty(this.AddressFive)) number_of_lines++;
            if (!String.IsNullOrEmpty(this.Telephone)) number_of_lines++;
            if (!String.IsNullOrEmpty(this.Fax)) number_of_lines++;
            if (!String.IsNullOrEmpty(this.WebSite)) number_of_lines++;
            if (!String.IsNullOrEmpty(this.Contact)) number_of_lines++;

            return number_of_lines;
        }

        /// <summary>
        /// Builds a new instance from the current string values, so reassigning a field on either
        /// object afterwards does not change the other.
        /// </summary>
        public CompanyInformation Copy()
        {
            return new CompanyInformation { CompanyName = this.CompanyName, 
                                            AddressOne= this.AddressOne,
                                            AddressTwo= this.AddressTwo,
                                            AddressThree= this.AddressThree,
                                            AddressFour= this.AddressFour,
                                            AddressFive= this.AddressFive,
                                            WebSite= this.WebSite,
                                            Telephone= this.Telephone,
                                            Fax= this.Fax,
                                            Logo = this.Logo,
                                            Contact = this.Contact };
        }
    }
}
