using System;
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace Dranetia.Phoenix.Common.Validation
{
	/// <summary>
	/// Base class that provides common logic for all conditional ValidationAttributes
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public abstract class ValidateIfBase : ValidationAttribute
	{
		/// <summary>
		/// Evaluates the value given a validation context
		/// </summary>
		/// <param name="value">the value of current property</param>
		protected abstract ValidationResult Evaluate(object value, ValidationContext validationContext);

		/// <summary>
		/// Gets the name of the dependent property to evaluate
		/// </summary>
		public string OtherProperty { get; }

		/// <summary>
		/// Gets the value of the dependent property that triggers (or prevents, if inverted) validation
		/// </summary>
		public object OtherPropertyValue { get; }

		/// <summary>
		/// Gets or sets whether to invert the Evaluate method logic
		/// </summary>
		public bool IsInverted { get; set; }

		/// <summary>
		/// Whether otherProperty exists is checked only at validation time.
		/// </summary>
		public ValidateIfBase(string otherProperty, object otherValue)
		{
			if (string.IsNullOrEmpty(otherProperty))
			{
				throw new ArgumentNullException("otherProperty");
			}

			OtherProperty = otherProperty;
			OtherPropertyValue = otherValue;
		}

		/// <summary>
		/// Gets whether this attribute requires a validation context to evaluate the specified value
		/// </summary>
		public override bool RequiresValidationContext
		{
			// Makes the framework call the context overload, which needs ObjectInstance to read
			// the dependent property.
			get { return true; }
		}

		/// <summary>
		/// Intended as a backup method, but not likely to be reaching in this scenario
		/// </summary>
		public override bool IsValid(object value)
		{
			// Without a context the dependent property cannot be read.
			throw new NotImplementedException("This ValidationAttribute requires a ValidationContext");
		}

		/// <param name="value">The value to validate</param>
		/// <param name="validationContext">The context information about validation operation</param>
		protected override ValidationResult IsValid(object value, ValidationContext validationContext)
		{
			// When the condition is not met, the property passes whatever its value.
			if (RequiresFurtherEvaluation(validationContext))
			{
				return Evaluate(value, validationContext);
			}

			return ValidationResult.Success;
		}

		/// <summary>
		/// Gets whether further evaluation is required based on the context of the dependent property
		/// </summary>
		private bool RequiresFurtherEvaluation(ValidationContext validationContext)
		{
			if (validationContext == null)
			{
				throw new ArgumentNullException("validationContext");
			}

			// Get a reference to the property this validation depends upon
			PropertyInfo field = validationContext.ObjectType.GetProperty(OtherProperty);

			if (field == null)
			{
				throw new InvalidOperationException(string.Format("Unable to find property {0}", OtherProperty));
			}

			// Get the (current posted) values of the fields this validator depends upon
			object dependentField = field.GetValue(validationContext.ObjectInstance);

			// Compare values to see if further evaluation is required 
			return (!IsInverted && Equals(dependentField, OtherPropertyValue)) 
				|| (IsInverted && !Equals(dependentField, OtherPropertyValue));
		}

	}
}
