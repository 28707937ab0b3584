using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Beldazo.Datalogger;

namespace Beldazo.TypeConversions
{
    /// <summary>
    /// Converts the time stamp of a datalogger value to a string representation.
    /// </summary>
    public class DataloggerTimespanConverter : TypeConverter
    {
        /// <summary>
        /// Overrides the CanConvertTo method of TypeConverter. The ITypeDescriptorContext interface provides the context for the
        /// conversion. Typically, this interface is used at design time to provide information about the design-time container.
        /// </summary>
        /// <param name="context">An ITypeDescriptorContext that provides a format context.</param>
        /// <param name="destinationType">A Type that represents the type you want to convert to. </param>
        /// <returns>true if this converter can perform the conversion; otherwise, false.</returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // Only string output is offered, and only DataloggerValue instances can actually be
            // converted to it.
            return destinationType == typeof(string);
        }

        /// <summary>
        /// Gets a value indicating whether this converter can convert an object in the given source type to the native type of the converter.
        /// </summary>
        /// <param name="context">An ITypeDescriptorContext that provides a format context.</param>
        /// <param name="sourceType">A Type that represents the type you are converting from.</param>
        /// <returns>true if this converter can perform the conversion; otherwise false.</returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // ConvertFrom is not overridden, so the base TypeConverter decides what it converts.
            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// Converts the given object to the converter's native type.
        /// </summary>
        /// <param name="context">An ITypeDescriptorContext that provides a format context.</param>
        /// <param name="culture">A CultureInfo object. If a null reference is passed, the current culture is assumed.</param>
        /// <param name="value">The Object to convert.</param>
        /// <param name="destinationType">The Type to convert the value parameter to.</param>
        /// <returns>An Object that represents the converted value.</returns>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // The value must be a DataloggerValue; any other object makes the cast throw
            // InvalidCastException.
            if (destinationType == typeof(string))
            {
                DataloggerValue tmpValue = (DataloggerValue)value;
                culture = culture ?? CultureInfo.CurrentCulture;
                // The culture's full date/time pattern is inserted into a composite format item,
                // so the stamp follows that culture, e.g. "dddd, MMMM d, yyyy h:mm:ss tt" for
                // en-US.
                return string.Format(culture, "{0:" + culture.DateTimeFormat.FullDateTimePattern + "}", tmpValue.TimeStamp);
            }
            // Any destination type other than string is handed to the base TypeConverter.
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

   
}
