/*
 * Keeps one per-user option, typed as yes/no, number or text, stored under the current
 * organisation's options key in the user hive of the registry. The typed constructors load the
 * stored value into the matching field at construction, falling back to the supplied default when
 * nothing is stored. Setting ValBool, ValInt or ValString writes straight back through
 * WriteOption, and Dispose writes once more. Reads and writes both need a non-empty organisation
 * name, so the organisation must be chosen before these objects are created.
 */
using System;

namespace AldaTor
{
    public class WUserOption
    {
        /// <summary>
        /// Set once by Dispose(bool) so the final write-back happens only once; Free throws once it
        /// is set.
        /// </summary>
        bool disposed;
        string name;
        Type type;
        bool varBool;
        int varInt;
        string varString = string.Empty;

#region constructors
        public WUserOption()
        {

        }
        /// <summary>
        /// Loads with the type's own defaults: false, 0 or an empty string when the registry holds
        /// no value.
        /// </summary>
        public WUserOption(string Name, Type type)
        {
            this.name = Name;
            this.type = type;

            if(this.type == Type.Bool)
                this.GetBoolOption();
            else if(this.type == Type.Int)
                this.GetIntOption();
            else if(this.type == Type.String)
                this.GetStringOption();
        }
        public WUserOption(string Name, bool boolDefault)
        {
            this.name = Name;
            this.type = Type.Bool;
            this.GetBoolOption(boolDefault);
        }
        public WUserOption(string Name, int intDefault)
        {
            this.name = Name;
            this.type = Type.Int;
            this.GetIntOption(intDefault);
        }
        public WUserOption(string Name, string stringDefault)
        {
            this.name = Name;
            this.type = Type.String;
            this.GetStringOption(stringDefault);
        }
#endregion

#region public properties
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }
        /// <summary>
        /// Changing the type does not reload; it only changes which field WriteOption writes out.
        /// </summary>
        public Type MyType
        {
            get { return this.type; }
            set { this.type = value; }
        }
        /// <summary>
        /// Every assignment writes to the registry at once, even when the value is unchanged.
        /// </summary>
        public bool ValBool
        {
            get { return this.varBool; }
            set 
            {
                this.varBool = value;
                this.WriteOption();
            }
        }
        public int ValInt
        {
            get { return this.varInt; }
            set 
            {
                this.varInt = value;
                this.WriteOption();
            }
        }
        public string ValString
        {
            get { return this.varString; }
            set 
            {
                this.varString = value;
                this.WriteOption();
            }
        }
#endregion

#region public enums
        public enum Type
        {
            Bool,
            Int,
            String,
            Boolean = Bool
        }
        #endregion

#region Dispose
        /// <summary>
        /// Throws ObjectDisposedException after disposal and otherwise does nothing.
        /// </summary>
        public void Free()
        {
            if (this.disposed)
                throw new ObjectDisposedException("WUserOption");
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        ~WUserOption()
        {
            this.Dispose(false);
        }
        protected virtual void Dispose(bool disposedStatus)
        {
            // The flag is set before writing, so calling Dispose twice writes the value only once.
            if (!this.disposed)
            {
                this.disposed = true;
                this.WriteOption();
            }
        }
#endregion

#region private Registry functions
        /// <summary>
        /// The value lives at the organisations key, then the organisation name, then the options
        /// subkey, named by this.name; ProductIDs[0] means at least one product id must exist.
        /// </summary>
        public object GetOptionValue()
        {
            WRegistry regUser = new WRegistry(
                WRegistry.Hive.User, 
                WProduct.ProductIDs[0].Name, 
                DBRegistryEntry.RegKeyOrganisations + @"\" + WDatabaseOptions.OrganisationName + @"\" + WProduct.Options,
                this.name);
            return regUser.RegData;
        }
        private bool GetBoolOption()
        {
            return GetBoolOption(false);
        }
        private bool GetBoolOption(bool defaultValue)
        {
            bool returnValue = defaultValue;

            // The read is skipped when there is no product id or the organisation name is blank;
            // the field then keeps whatever it already held.
            if (WProduct.ProductIDs.Count >0 && WDatabaseOptions.OrganisationName != null && WDatabaseOptions.OrganisationName.Trim() != string.Empty)
            {
                object storedValue = this.GetOptionValue();
                // A missing value reads as null and takes the default; a stored "True" converts to
                // true.
                varBool = storedValue == null ? defaultValue : Convert.ToBoolean(storedValue);
            }
            return returnValue;
        }
        private int GetIntOption()
        {
            return GetIntOption(0);
        }
        private int GetIntOption(int defaultValue)
        {
            int returnValue = defaultValue;

            if (WProduct.ProductIDs.Count >0 && WDatabaseOptions.OrganisationName != null && WDatabaseOptions.OrganisationName.Trim() != string.Empty)
            {
                object storedValue = this.GetOptionValue();
                // A stored "42" becomes 42; text that is not a number makes Convert.ToInt32 throw.
                varInt = storedValue == null ? defaultValue : Convert.ToInt32(storedValue);
            }
            return returnValue;
        }
        private string GetStringOption()
        {
            return GetStringOption(string.Empty);
        }
        private string GetStringOption(string defaultValue)
        {
            string returnValue = defaultValue;

            if (WProduct.ProductIDs.Count >0 && WDatabaseOptions.OrganisationName != null && WDatabaseOptions.OrganisationName.Trim() != string.Empty)
            {
                object storedValue = this.GetOptionValue();
                // Convert.ToString keeps text as it is, so a stored empty string stays empty
                // rather than taking the default.
                varString = storedValue == null ? defaultValue : Convert.ToString(storedValue);
            }
            return returnValue;
        }
        private void WriteOption()
        {
            // write out the *current user reg entry only*, remember that we can never write to HKLM
            // select the right value to write out
            object valueToWrite;
            // Any type other than Bool or Int falls to the default case and writes the string
            // field.
            switch (this.type)
            {
                case Type.Bool:
                    valueToWrite = this.varBool;
                    break;
                case Type.Int:
                    valueToWrite = this.varInt;
                    break;
                default :
                    valueToWrite = this.varString;
                    break;
            }
            // Nothing is written without a product id, an organisation name and an option name,
            // so an object built with the empty constructor never writes.
            if (WProduct.ProductIDs.Count > 0 && WDatabaseOptions.OrganisationName != null && WDatabaseOptions.OrganisationName != string.Empty && this.name != null && this.name != string.Empty)
            {
                // lets write the Registry entry
                WRegistry regUser = new WRegistry(
                    WRegistry.Hive.User, 
                    WProduct.ProductIDs[0].Name, 
                    DBRegistryEntry.RegKeyOrganisations + @"\" + WDatabaseOptions.OrganisationName + @"\" + WProduct.Options,
                    this.name,
                    valueToWrite);
            }
        }
#endregion

#region public misc. functions
        /// <summary>
        /// Assigns the field directly rather than through ValBool, so the new value reaches the
        /// registry only on a later write or on Dispose.
        /// </summary>
        public bool Invert()
        {
            // toggles the value in a Boolean variable, returning the new value
            this.varBool = !this.ValBool;
            return this.varBool;
        }
#endregion
    }
}
