/*
 * BindableBase that also implements INotifyDataErrorInfo. Each property set through SetProperty is
 * validated against its data-annotation attributes, and the error messages are kept per property
 * name. Validation and ErrorsChanged run on every SetProperty call, even when the value did not
 * change.
 */
using Prism.Mvvm;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.CompilerServices;

namespace IxdeNor.Types
{
    public class ValidatableBindableBase : BindableBase, INotifyDataErrorInfo
    {
        #region Fields
        /// <summary>
        /// Maps property name to its messages. A key exists only while that property has at least
        /// one error, which lets HasErrors simply check for any entry.
        /// </summary>
        Dictionary<string, List<string>> _errors;
        #endregion

        #region Events
        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;
        #endregion

        #region Properties
        public bool HasErrors => _errors.Any();
        #endregion

        #region Constructors
        public ValidatableBindableBase()
        {
            _errors = new Dictionary<string, List<string>>();
        }
        #endregion

        #region Methods
        public IEnumerable GetErrors(string propertyName)
        {
            // A property with no recorded errors returns null rather than an empty sequence.
            if (_errors.ContainsKey(propertyName))
                return _errors[propertyName];
            else
                return null;
        }

        protected override bool SetProperty<T>(ref T member, T value, [CallerMemberName] string propertyName = null)
        {
            // Stores first, then validates the passed value; an invalid value is still kept and
            // only recorded as an error.
            var result = base.SetProperty<T>(ref member, value, propertyName);
            this.ValidateProperty<T>(propertyName, value);
            return result;
        }

        private void ValidateProperty<T>(string propertyName, T value)
        {
            var results = new List<ValidationResult>();
            var context = new ValidationContext(this);
            context.MemberName = propertyName;
            // Checks only the attributes on the property named by MemberName; failures add their
            // messages to results.
            Validator.TryValidateProperty(value, context, results);

            if (results.Any())
            {
                // Replaces the property's previous messages instead of appending, so stale errors
                // from an earlier value never linger.
                _errors[propertyName] = results.Select(c => c.ErrorMessage).ToList();
            }
            else
            {
                _errors.Remove(propertyName);
            }

            ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
        }
        #endregion
    }
}
