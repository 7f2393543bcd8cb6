/*
 * A dialog view model that holds one editable text value and enables its OK command only when the
 * value differs from the starting text, is not a reserved value, and passes the file-name check
 * without checking whether the file exists. Setting Value raises PropertyChanged, and a handler
 * added in the constructor passes that on to OkCommand so bound buttons query CanExecute again.
 * Running OK closes the view with a true result.
 */
using TorraBex.Common.UI.ViewInitialization;
using TorraBex.Revit.Extentions.Utilities;
using TorraBex.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;
using TorraBex.Wpf.Extensions.Base;
using System;
using System.Linq;

namespace TorraBex.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.MessageViewModels
{
    public class GetValueViewModel : ViewModelBaseForDetails
    {
        private string _initialValue;
        private string _value;
        private string[] _reservedValues;

        public GetValueViewModel()
            : this("")
        {
        }

        /// <summary>
        /// Until this is called the list is null and no reserved check is made. It does not
        /// re-raise CanExecuteChanged, so a new list takes effect at the next Value change.
        /// </summary>
        public void SetReservedValues(string[] reservedValues)
        {
            _reservedValues = reservedValues;
        }

        public GetValueViewModel(string initialValue)
        {
            _initialValue = initialValue;
            // Value is set before the handlers are registered, so this change notification never
            // reaches OkCommand while OkCommand is still null.
            Value = _initialValue;
            InitializeCommands();
            InitializeHandlers();
        }

        public string Value
        {
            get { return _value; }
            set
            {
                _value = value;
                OnPropertyChanged(nameof(Value));
            }
        }

        public RelayCommand OkCommand { get; private set; }

        private void ExecuteOkCommand(object parameter)
        {
            CloseView(true);
        }

        private bool CanExecuteOkCommand(object parameter)
        {
            // Contains uses default string equality, so the match is case-sensitive.
            if (_reservedValues != null && _reservedValues.Contains(_value))
                return false;

            // With initial "A", the value "A" gives false and "B" gives true if it is a valid file
            // name.
            return _initialValue != Value && FileNameUtils.IsFileNameValid(_value, checkIfAlreadyExist: false);
        }

        private void InitializeCommands()
        {
            OkCommand = new RelayCommand(ExecuteOkCommand, CanExecuteOkCommand);
        }

        private void InitializeHandlers()
        {
            this.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == nameof(Value))
                {
                    OkCommand.OnCanExecuteChanged();
                }
            };
        }
    }
}
