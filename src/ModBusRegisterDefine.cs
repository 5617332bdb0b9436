/*
 * Describes one Modbus register for display and editing: access rights, start address, length,
 * name, value format and its current value as a string. Only Data and DataFromEvent raise
 * PropertyChanged, so a binding sees value updates but not edits to the layout fields. Equality
 * and hashing use the register address alone, so collections treat any two defines at the same
 * address as the same register.
 */
using PelbeLix.supported_nodes;
using System.ComponentModel;

namespace PelbeLix
{
    public class ModBusRegisterDefine : INotifyPropertyChanged
    {
        private RegisterAccessRights access;
        private int registerAddress;
        private int length;
        private string name;
        private RegisterValueFormat formatType;
        private string data;
        /// <summary>
        /// Starts false in both constructors and changes only through the DataFromEvent property,
        /// which raises a notification.
        /// </summary>
        private bool dataFromEvent;

        public ModBusRegisterDefine()
        {
            dataFromEvent = false;
        }
        /// <summary>
        /// The format defaults to UINT16 and data to null, so a register made without a value has
        /// Data null until it is first set.
        /// </summary>
        public ModBusRegisterDefine(RegisterAccessRights access, int registerAddress, int length, string name, RegisterValueFormat registerFormat = RegisterValueFormat.UINT16, string data = null)
        {
            this.access = access;
            this.registerAddress = registerAddress;
            this.length = length;
            this.name = name;
            this.formatType = registerFormat;
            this.data = data;
            dataFromEvent = false;
        }

        public RegisterAccessRights Access
        {
            get { return access; }
            set { access = value; }
        }
        public int RegisterAddress
        {
            get { return registerAddress; }
            set { registerAddress = value; }
        }
        public int Length
        {
            get { return length; }
            set { length = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public RegisterValueFormat RegisterFormat
        {
            get { return formatType; }
            set { formatType = value; }
        }

        public string Data
        {
            get { return data; }
            // Raises PropertyChanged on every set, even when the new value equals the old one.
            set
            {
                data = value;
                OnPropertyChanged("Data");
            }
        }

        public bool DataFromEvent
        {
            get { return dataFromEvent; }
            set
            {
                dataFromEvent = value;
                OnPropertyChanged("DataFromEvent");
            }
        }

        protected void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Name, length, format and data are ignored; for example, registers named "A" and "B" at
        /// address 100 compare equal. GetHashCode uses the same field, which keeps hashed lookups
        /// consistent with this.
        /// </summary>
        override public bool Equals(object obj)
        {
            return obj is ModBusRegisterDefine && registerAddress == ((ModBusRegisterDefine)obj).registerAddress;
        }
        override public int GetHashCode()
        {
            return registerAddress.GetHashCode();
        }
    }
}
