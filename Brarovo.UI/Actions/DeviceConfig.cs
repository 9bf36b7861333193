using System.ComponentModel;
using Brarovo.Common;

namespace Brarovo.Input.Processors
{
    /// <summary>
    /// Settings of a device, kept in the machine's settings as "Class.Property" values.
    /// </summary>
    public abstract class DeviceConfig
    {
        protected DeviceConfig()
        {
            Load();
        }

        /// <summary>
        /// Reads the saved values, keeping the defaults of those never saved.
        /// </summary>
        public void Load()
        {
            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(this))
            {
                var value = Config.File[GetType().Name + "." + property.Name];
                if (value != null)
                {
                    property.SetValue(this, property.Converter.ConvertFromInvariantString(value));
                }
            }
        }

        public void Save()
        {
            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(this))
            {
                Config.File[GetType().Name + "." + property.Name] = property.Converter.ConvertToInvariantString(property.GetValue(this));
            }
            Config.Save();
        }
    }
}
