/*
 * Client-side entity for one customer record, held as eleven string fields, each exposed as a data
 * member property with a maximum length. Every setter follows one sequence: ignore an unchanged
 * value, call ValidateProperty, raise the changing notification, store the field, then raise the
 * changed notification. CustomerID carries the key attribute, and GetIdentity returns its backing
 * field, so the key value doubles as the entity's identity.
 */
namespace WebApplication
{
    using System.CodeDom.Compiler;
    using System.ComponentModel.DataAnnotations;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ria;
    using System.Runtime.Serialization;
    using System.Windows.Ria.Data;
    
    
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/WebApplication")]
    public sealed partial class Customer : Entity
    {
        
        /// <summary>
        /// The backing fields start as null because the constructor assigns nothing, and in this
        /// class they are written only through the matching property setters.
        /// </summary>
        private string _address;
        
        private string _city;
        
        private string _companyName;
        
        private string _contactName;
        
        private string _contactTitle;
        
        private string _country;
        
        /// <summary>
        /// Holds the key value that GetIdentity returns directly.
        /// </summary>
        private string _customerID;
        
        private string _fax;
        
        private string _phone;
        
        private string _postalCode;
        
        private string _region;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="Customer"/> class.
        /// </summary>
        public Customer()
        {
        }
        
        /// <summary>
        /// Address allows up to 60 characters, the longest limit in this class, and carries the
        /// display name MyAddress rather than its property name.
        /// </summary>
        [StringLength(60)]
        [DataMemberAttribute()]
        [Display(Name="MyAddress")]
        public string Address
        {
            get
            {
                return this._address;
            }
            set
            {
                // String inequality compares by value, so assigning identical text skips
                // validation and both notifications, while switching between null and an empty
                // string still counts as a change.
                if ((this._address != value))
                {
                    // Validation runs before anything else, so if ValidateProperty throws, no
                    // changing notification is raised and the old value stays in place.
                    this.ValidateProperty("Address", value);
                    // The changing and changed notifications bracket the field write, so a
                    // listener reading Address during the first sees the old value and during the
                    // second sees the new one.
                    this.RaiseDataMemberChanging("Address");
                    this._address = value;
                    this.RaiseDataMemberChanged("Address");
                }
            }
        }
        
        /// <summary>
        /// City is capped at 15 characters; its setter, like every one below, passes its own
        /// property name as a string literal three times, so renaming a property means editing all
        /// three literals.
        /// </summary>
        [StringLength(15)]
        [DataMemberAttribute()]
        public string City
        {
            get
            {
                return this._city;
            }
            set
            {
                if ((this._city != value))
                {
                    this.ValidateProperty("City", value);
                    this.RaiseDataMemberChanging("City");
                    this._city = value;
                    this.RaiseDataMemberChanged("City");
                }
            }
        }
        
        [StringLength(40)]
        [DataMemberAttribute()]
        public string CompanyName
        {
            get
            {
                return this._companyName;
            }
            set
            {
                if ((this._companyName != value))
                {
                    this.ValidateProperty("CompanyName", value);
                    this.RaiseDataMemberChanging("CompanyName");
                    this._companyName = value;
                    this.RaiseDataMemberChanged("CompanyName");
                }
            }
        }
        
        /// <summary>
        /// ContactName and ContactTitle share a 30-character limit.
        /// </summary>
        [StringLength(30)]
        [DataMemberAttribute()]
        public string ContactName
        {
            get
            {
                return this._contactName;
            }
            set
            {
                if ((this._contactName != value))
                {
                    this.ValidateProperty("ContactName", value);
                    this.RaiseDataMemberChanging("ContactName");
                    this._contactName = value;
                    this.RaiseDataMemberChanged("ContactName");
                }
            }
        }
        
        [StringLength(30)]
        [DataMemberAttribute()]
        public string ContactTitle
        {
            get
            {
                return this._contactTitle;
            }
            set
            {
                if ((this._contactTitle != value))
                {
                    this.ValidateProperty("ContactTitle", value);
                    this.RaiseDataMemberChanging("ContactTitle");
                    this._contactTitle = value;
                    this.RaiseDataMemberChanged("ContactTitle");
                }
            }
        }
        
        /// <summary>
        /// Country uses the same 15-character limit as City and Region.
        /// </summary>
        [StringLength(15)]
        [DataMemberAttribute()]
        public string Country
        {
            get
            {
                return this._country;
            }
            set
            {
                if ((this._country != value))
                {
                    this.ValidateProperty("Country", value);
                    this.RaiseDataMemberChanging("Country");
                    this._country = value;
                    this.RaiseDataMemberChanged("Country");
                }
            }
        }
        
        /// <summary>
        /// CustomerID is the entity key and is limited to 5 characters; changing it on an existing
        /// entity also changes what GetIdentity reports.
        /// </summary>
        [StringLength(5)]
        [KeyAttribute()]
        [DataMemberAttribute()]
        public string CustomerID
        {
            get
            {
                return this._customerID;
            }
            set
            {
                // A new customer has a null key until this setter first stores a value, since
                // nothing else assigns the field.
                if ((this._customerID != value))
                {
                    this.ValidateProperty("CustomerID", value);
                    this.RaiseDataMemberChanging("CustomerID");
                    this._customerID = value;
                    this.RaiseDataMemberChanged("CustomerID");
                }
            }
        }
        
        /// <summary>
        /// Fax and Phone both allow 24 characters.
        /// </summary>
        [StringLength(24)]
        [DataMemberAttribute()]
        public string Fax
        {
            get
            {
                return this._fax;
            }
            set
            {
                if ((this._fax != value))
                {
                    this.ValidateProperty("Fax", value);
                    this.RaiseDataMemberChanging("Fax");
                    this._fax = value;
                    this.RaiseDataMemberChanged("Fax");
                }
            }
        }
        
        [StringLength(24)]
        [DataMemberAttribute()]
        public string Phone
        {
            get
            {
                return this._phone;
            }
            set
            {
                if ((this._phone != value))
                {
                    this.ValidateProperty("Phone", value);
                    this.RaiseDataMemberChanging("Phone");
                    this._phone = value;
                    this.RaiseDataMemberChanged("Phone");
                }
            }
        }
        
        /// <summary>
        /// PostalCode allows up to 10 characters.
        /// </summary>
        [StringLength(10)]
        [DataMemberAttribute()]
        public string PostalCode
        {
            get
            {
                return this._postalCode;
            }
            set
            {
                if ((this._postalCode != value))
                {
                    this.ValidateProperty("PostalCode", value);
                    this.RaiseDataMemberChanging("PostalCode");
                    this._postalCode = value;
                    this.RaiseDataMemberChanged("PostalCode");
                }
            }
        }
        
        [StringLength(15)]
        [DataMemberAttribute()]
        public string Region
        {
            get
            {
                return this._region;
            }
            set
            {
                if ((this._region != value))
                {
                    this.ValidateProperty("Region", value);
                    this.RaiseDataMemberChanging("Region");
                    this._region = value;
                    this.RaiseDataMemberChanged("Region");
                }
            }
        }

        /// <summary>
        /// Gets the key that uniquely identifies this entity.
        /// </summary>
        /// <returns>Entity key.</returns>
        public override object GetIdentity()
        {
            // The raw key field is returned with no fallback, so the identity is null for a
            // customer whose CustomerID was never set.
            return _customerID;
        }
    }
}
