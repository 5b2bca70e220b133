using System;

namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// A generic model for an input field and its validation
    /// </summary>
    /// <typeparam name="TInputType">The type of input this model stores</typeparam>
    public class InputValidationModel<TInputType> : NotifyPropertyChangedBase
    {
        /// <summary>
        /// The input is assigned before the callbacks are stored. Its change callback therefore
        /// does not fire during construction, and validation runs once explicitly at the end.
        /// </summary>
        public InputValidationModel(TInputType input = default(TInputType), Func<InputValidationModel<TInputType>, bool> validationCallback = null, Action<InputValidationModel<TInputType>> inputChangedCallback = null)
        {
            Input = input;
            _validationCallback = validationCallback;
            _inputChangedCallback = inputChangedCallback;

            RunValidation();
        }

        /// <summary>
        /// Holds the user's input for a single setting
        /// </summary>
        public TInputType Input
        {
            get { return _input; }
            set
            {
                // Set returns true only on a real change. Assigning the same value again skips
                // both validation and the change callback.
                if (Set(ref _input, value))
                {
                    // Validation runs before the change callback, so the callback sees an IsValid
                    // that matches the new input.
                    RunValidation();
                    _inputChangedCallback?.Invoke(this);
                }
            }
        }

        /// <summary>
        /// True if the Input is valid based on validation provided during construction
        /// </summary>
        public bool IsValid
        {
            get { return _isValid; }
            set
            {
                Set(ref _isValid, value);
            }
        }

        /// <summary>
        /// Runs the validation and stores the result in IsValid
        /// </summary>
        public bool RunValidation()
        {
            // Without a callback this returns false but leaves IsValid as it was. A model built
            // without validation therefore keeps IsValid false.
            if (_validationCallback != null)
            {
                bool isValid = _validationCallback(this);
                IsValid = isValid;
                return isValid;
            }

            return false;
        }

        private TInputType _input;
        private bool _isValid;
        private readonly Func<InputValidationModel<TInputType>, bool> _validationCallback;
        private readonly Action<InputValidationModel<TInputType>> _inputChangedCallback;
    }
}
