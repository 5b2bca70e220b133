/*
 * Base view-model object that raises PropertyChanged and keeps per-property DataAnnotations error
 * lists for INotifyDataErrorInfo. Subclass setters call a Set overload, which stores the value and
 * raises PropertyChanged only when it differs by EqualityComparer<T>.Default. They may then call
 * ValidateProperty, which checks the value against the property's attributes and replaces or
 * removes that property's entry in a lazily created error dictionary. ErrorsChanged and a
 * HasErrors notification are raised only when a caller passes the previous validity and it
 * flipped, or when ClearValidationErrors drops entries. ValidateObject repeats this for every
 * public property carrying a ValidationAttribute and reports whether any errors remain.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Dranetia.Phoenix.Interfaces;
using Dranetia.Phoenix.Common.Events;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;

namespace Dranetia.Phoenix.Common.ViewModel
{
	[DataContract]
	public class SeObservableObject : INotifyPropertyChanged, INotifyDataErrorInfo
	{
		#region Public Events

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Gives subclasses the current delegate list, since the event itself can only be invoked
		/// from this class.
		/// </summary>
		protected PropertyChangedEventHandler PropertyChangedHandler
		{
			get { return PropertyChanged; }
		}

		#endregion


		#region Public Methods

		/// <summary>
		/// Warns the developer if this object does not have
		/// a public property with the specified name. This 
		/// method does not exist in a Release build.
		/// </summary>
		[Conditional("DEBUG")]
		[DebuggerStepThrough]
		public void VerifyPropertyName(string propertyName)
		{
			// Calls to this method are removed by the compiler unless DEBUG is defined; null or
			// empty names skip the lookup.
			Type type = GetType();

			// Verify that the property name matches a real,  
			// public, instance property on this object.
			if (!string.IsNullOrEmpty(propertyName) && type.GetProperty(propertyName) == null)
			{
				throw new ArgumentException("Property not found", propertyName);
			}
		}
        #endregion

        #region Protected Methods

        protected virtual void RaisePropertyChanged(string propertyName)
		{
			// Copying to a local means a subscriber removed between the null test and the call
			// cannot leave a null delegate to invoke.
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
			{
				var e = new PropertyChangedEventArgs(propertyName);
				handler(this, e);
			}
		}

		protected virtual void RaisePropertyChanged<T>(Expression<Func<T>> propertyExpression)
		{
			if (propertyExpression == null)
			{
				return;
			}

			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
			{
				// For a lambda such as () => Title, the member name "Title" becomes the
				// notification's property name.
				var body = propertyExpression.Body as MemberExpression;

				var e = new PropertyChangedEventArgs(body.Member.Name);
				handler(this, e);
			}
		}

		/// <summary>
		/// Returns true only when the value changed: with field 3 and newValue 3 nothing is stored
		/// or raised and false comes back. CallerMemberName fills in the calling property's name.
		/// </summary>
		protected bool Set<T>(ref T field, T newValue, [CallerMemberName] string propertyName = "")
		{
			if (EqualityComparer<T>.Default.Equals(field, newValue))
			{
				return false;
			}

			field = newValue;
			RaisePropertyChanged(propertyName);
			return true;
		}

		protected void Set<T>(Expression<Func<T>> propertyExpression, ref T field, T newValue)
		{
			if (EqualityComparer<T>.Default.Equals(field, newValue))
			{
				return;
			}

			field = newValue;
			RaisePropertyChanged(propertyExpression);
		}

		/// <summary>
		/// Takes the name explicitly, for callers that are not the property's own setter.
		/// </summary>
		protected bool Set<T>(string propertyName, ref T field, T newValue)
		{
			if (EqualityComparer<T>.Default.Equals(field, newValue))
			{
				return false;
			}

			field = newValue;
			RaisePropertyChanged(propertyName);
			return true;
		}


		#endregion

		#region INotifyDataErrorInfo Members

		public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

		/// <summary>
		/// Stays null until the Errors getter first creates it; keys are property names, values
		/// their current messages.
		/// </summary>
		private IDictionary<string, IList<string>> _errors;

		private IDictionary<string, IList<string>> Errors
		{
			get
			{
				if (_errors == null)
				{
					_errors = new Dictionary<string, IList<string>>();
				}

				return _errors;
			}
		}

		public IEnumerable GetErrors(string propertyName)
		{
			// A null or unknown name yields an empty sequence; as an iterator, the lookup runs
			// only when the result is enumerated.
			if (propertyName != null && Errors.ContainsKey(propertyName))
			{
				var propertyErrors = Errors[propertyName];
				foreach (var error in propertyErrors)
				{
					yield return error;
				}
			}
		}

		public bool HasErrors
		{
			get { return Errors.Count > 0; }
		}

		protected void NotifyErrorsChanged(string propertyName)
		{
			if (ErrorsChanged != null)
			{
				ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
			}
			// Bindings on HasErrors are refreshed together with the per-property errors.
			NotifyPropertyChanged("HasErrors");
		}

		/// <summary>
		/// Validate the property using DataAnnotations
		/// </summary>
		protected void ValidateProperty(object value, [CallerMemberName] string propertyName = "", bool? wasValid = null)
		{
			if (string.IsNullOrEmpty(propertyName))
			{
				throw new ArgumentNullException("propertyName cannot be null or empty.");
			}

			var thisObj = this;
			var results = new List<ValidationResult>();
			// The passed value is checked rather than the stored field, so a value can be
			// validated before it is assigned.
			var isValid = Validator.TryValidateProperty(value, 
				new ValidationContext(thisObj, null, null) { MemberName = propertyName }, results);

			if (isValid)
			{
				RemoveErrorsForProperty(propertyName);
			}
			else
			{
				AddErrorsForProperty(propertyName, results);
			}

			// The error dictionary is always updated, but events fire only on a known change:
			// wasValid true with isValid false raises ErrorsChanged, while a null wasValid raises
			// nothing.
			if (wasValid.HasValue && wasValid.Value != isValid)
			{
				NotifyErrorsChanged(propertyName);
			}
		}

		/// <summary>
		/// Validate the property using DataAnnotations using the given expression
		/// </summary>
		/// <typeparam name="T">The type of the expression</typeparam>
		/// <param name="propertyExpression">the expression that represent the containing get accessor</param>
		/// <param name="value">the value to test</param>
		protected virtual void ValidateProperty<T>(Expression<Func<T>> propertyExpression, object value)
		{
			if (propertyExpression == null)
			{
				return;
			}
			var body = propertyExpression.Body as MemberExpression;
			var propName = body.Member.Name;
			ValidateProperty(value, propName);
		}

		private void AddErrorsForProperty(string propertyName, IEnumerable<ValidationResult> validationResults)
		{
			// Clearing first is required because Dictionary.Add throws when the key already
			// exists.
			RemoveErrorsForProperty(propertyName);

			Errors.Add(propertyName, validationResults.Select(vr => vr.ErrorMessage).ToList());
		}

		private void RemoveErrorsForProperty(string propertyName)
		{
			if (Errors.ContainsKey(propertyName))
			{
				Errors.Remove(propertyName);
			}
		}

		public bool ValidateObject()
		{
			var thisObj = this;
			// The snapshot records which properties were invalid before the dictionary is cleared
			// for a fresh pass.
			var originalErrors = new Dictionary<string, IList<string>>(Errors);
			Errors.Clear();
			var objProperties = thisObj.GetType().GetProperties();
			foreach (var property in objProperties)
			{
				//Only properties with validation attributes will be validated
				if (property.GetCustomAttributes(typeof(ValidationAttribute), true).Any())
				{
					var value = property.GetValue(thisObj, null);
					// A property still invalid after having errors gives wasValid false and
					// isValid false, so no event is raised for it.
					var wasValid = !originalErrors.ContainsKey(property.Name);
					ValidateProperty(value, property.Name, wasValid);
				}
			}
			originalErrors.Clear();
			return !HasErrors;
        }

		#endregion

        #region Protected Methods

		/// <summary>
		/// Notify the View that a property value has changed
		/// </summary>
		protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
		{
			if (string.IsNullOrEmpty(propertyName))
			{
				throw new ArgumentNullException("propertyName cannot be null or empty.");
			}
			RaisePropertyChanged(propertyName);
		}

		/// <summary>
		/// Clear any existing validation errors
		/// </summary>
		protected void ClearValidationErrors()
		{
			// The keys are copied before Clear so that each previously invalid property can still
			// be notified afterwards.
			var propertiesWithErrors = Errors?.Keys.ToList();
			Errors.Clear();
			if (propertiesWithErrors?.Count > 0)
			{
				foreach (var propertyName in propertiesWithErrors)
				{
					NotifyErrorsChanged(propertyName);
				}
			}

		}

		protected void RevalidateProperty(object value, [CallerMemberName] string propertyName = "")
		{
			if (string.IsNullOrEmpty(propertyName))
			{
				throw new ArgumentNullException("propertyName cannot be null or empty.");
			}
			// Only properties that currently have errors are rechecked; passing false raises
			// ErrorsChanged once one becomes valid, while a still-invalid property just has its
			// messages replaced.
			if (Errors.ContainsKey(propertyName))
			{
				ValidateProperty(value, propertyName, false);
			}
		}
        #endregion
    }
}
