using System;
using System.Collections.Generic;
using System.Drawing;

namespace Basics
{
    /// <summary>
    /// Represents user defined, data error, closely connected to CustomErrorList.
    /// </summary>
    public class CustomError
    {
        #region declarations

        private String _errorCode;
        private String _errorText;
        private String _errorSource;
        private Object _sourceObject;
        private CustomErrorType _errorType;
        private String _nazivZone;
        private Image _image;
        private Boolean _active;

        #endregion

        #region constructor

        /// <summary>
        /// Loads the image from disk immediately. A missing file throws here, so an error cannot be
        /// created without its image files. Each error holds its own Image instance.
        /// </summary>
        public CustomError(String errorCode, String errorText, String errorSource, Object sourceObject = null, CustomErrorType errorType = CustomErrorType.Warning, String zona = "", Boolean active = false)
        {
            _errorCode = errorCode;
            _errorText = errorText;
            _errorSource = errorSource;
            _sourceObject = sourceObject;
            _errorType = errorType;
            _image = Image.FromFile(GetImagePath(errorType));
            _nazivZone = zona;
            _active = active;
        }

        #endregion

        #region properties

        /// <summary>
        /// Gets or sets error code. Only for identification of specific error. Does not have any kind of numbering or restriction of usage. Can or can't be used. Free for user.
        /// </summary>
        public String ErrorCode
        {
            get { return _errorCode; }
            set
            {
                // The equality checks in these setters only skip redundant assignments. Nothing
                // else is raised, except by Active.
                if (_errorCode != value)
                {
                    _errorCode = value;
                }
            }
        }
        public String ErrorText
        {
            get { return _errorText; }
            set
            {
                if (_errorText != value)
                {
                    _errorText = value;
                }
            }
        }
        
        /// <summary>
        /// Source of error distribution. Can be name of function which generated it, or name of part of software. Or can be whatever user wants.
        /// </summary>
        public String ErrorSource
        {
            get { return _errorSource; }
            set
            {
                if (_errorSource != value)
                {
                    _errorSource = value;
                }
            }
        }

        /// <summary>
        /// Object which generated the error. Can be any user defined object.
        /// </summary>
        public Object SourceObject
        {
            get { return _sourceObject; }
            set 
            {
                if (_sourceObject != value)
                {
                    _sourceObject = value;
                }
            }
        }
        /// <summary>
        /// Image which should be used to visually differentiate between different types of errors
        /// </summary>
        public Image Image
        {
            get { return _image; }
        }
        public CustomErrorType Type
        {
            get { return _errorType; }
        }
        public String NazivZone
        {
            get { return _nazivZone; }
            set
            {
                if (_nazivZone != value)
                {
                    _nazivZone = value;
                }
            }
        }
        
        /// <summary>
        /// Error active state. Can be shown in list or not.
        /// </summary>
        public Boolean Active
        {
            get { return _active; }
            set
            {
                // ActiveChanged fires only on a real change, which lets a list recompute its state
                // once per toggle.
                if (_active != value)
                {
                    _active = value;
                    OnActiveChanged();
                }
            }
        }

        #endregion

        /// <summary>
        /// Gets path for application resources image, according to Custom error type. It does not check file existance, and will return full path in any case.
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static String GetImagePath(CustomErrorType type)
        {
            // A type not handled by the switch returns an empty path, and Image.FromFile then
            // throws.
            String rezultat = "";

            switch (type)
            {
                case CustomErrorType.FatalError:
                case CustomErrorType.Error:
                    rezultat = Settings.ImageValidationNeZadovoljava;
                    break;
                case CustomErrorType.Warning:
                    rezultat = Settings.ImageValidationNedefiniran;
                    break;
                case CustomErrorType.NoError:
                    rezultat = Settings.ImageValidationZadovoljava;
                    break;
            }

            return rezultat;
        }

        #region events

        public event EventHandler ActiveChanged;
        /// <summary>
        /// Called whenever Active property value is changed, and only if new value is different from current.
        /// </summary>
        private void OnActiveChanged()
        {
            EventHandler eh = ActiveChanged;

            // Copying the handler to a local first guards against an unsubscribe between the null
            // check and the call. The event args are null rather than EventArgs.Empty.
            if (eh != null)
                eh(this, null);
        }
        #endregion events
    }

    /// <summary>
    /// Represents collection of CustomError type objects, with additional functionality for error handling and communication within simple software
    /// </summary>
    public class CustomErrorList
    {
        private List<CustomError> _lista;
        private Boolean _errorsStateChanged;
        private Boolean _errorsExist;
        private Image _highestErrorImage;

        public CustomErrorList()
        {
            _lista = new List<CustomError>();
        }

        /// <summary>
        /// Internal List of type CustomError
        /// </summary>
        public List<CustomError> Lista
        {
            get { return _lista; }
        }

        /// <summary>
        /// If errors are changed this is set to true. Ususally after refresh of properties.
        /// </summary>
        public Boolean ErrorsStateChanged
        {
            get { return _errorsStateChanged; }
            set
            {
                if (_errorsStateChanged != value)
                {
                    _errorsStateChanged = value;
                }
            }
        }

        /// <summary>
        /// True if active items exist in the list. Has to be refreshed manually.
        /// </summary>
        public Boolean HasErrors
        {
            get { return _errorsExist; }
            set
            {
                if (_errorsExist != value)
                {
                    _errorsExist = value;
                }
            }
        }

        /// <summary>
        /// Image of highest level of active errors. It will be no error if no active errors exist.
        /// </summary>
        public Image HighestErrorImage
        {
            get { return _highestErrorImage; }
            set
            {
                if (_highestErrorImage != value)
                {
                    _highestErrorImage = value;
                }
            }
        }

        /// <summary>
        /// Clears and deletes all items.
        /// </summary>
        public void ClearList()
        {
            // Errors that are cleared keep their ActiveChanged subscription to this list, and the
            // cached state is not refreshed.
            Lista.Clear();
        }

        public void AddError(CustomError customError)
        {
            // The cached HasErrors and HighestErrorImage values are not updated when an error is
            // added, even an active one. They change only on the next toggle or an explicit
            // RefreshListProperties.
            Lista.Add(customError);
            customError.ActiveChanged += new EventHandler(CustomError_ActiveChanged);
        }

        /// <summary>
        /// Creates and adds new error to current list with provided settings
        /// </summary>
        /// <param name="errorCode">Free to use identifier of error. Use this to delete or switch to active or inactive single specific error.</param>
        /// <param name="errorText">Description of error</param>
        /// <param name="errorSource">Free to use source of error generation</param>
        /// <param name="sourceObject">Free to use object which generatead the error</param>
        /// <param name="errorType">Defines error status</param>
        /// <param name="zona">Free string, tested to contain the following strings at the moment (ofset, nadsloj, podsloj, grubi, sitni, izlazni). Just to be sure.</param>
        /// <param name="active">Defines if error is active when added to the list. Should be used to add errors if and only if you are sure that they all have some function. Otherwise just adding and setting active property in the error.</param>
        public void AddError(String errorCode, String errorText, String errorSource, Object sourceObject = null, CustomErrorType errorType = CustomErrorType.Warning, String zona = "", Boolean active = false)
        {
            CustomError novaGreska = new CustomError(errorCode, errorText, errorSource, sourceObject, errorType, zona, active);
            AddError(novaGreska);
        }

        /// <summary>
        /// Returns error with first CustomErrorCode value if exists in the list. Otherwise can return null.
        /// </summary>
        /// <param name="errorCode">CustomErrorCode value of error which is searched</param>
        /// <returns></returns>
        public CustomError GetError(String errorCode)
        {
            CustomError nadjenaError = null;

            foreach (CustomError error in Lista)
            {
                // Codes are not unique, so only the first match is returned. The result is null
                // when none match or when the list is empty.
                if (error.ErrorCode == errorCode)
                {
                    nadjenaError = error;
                    break;
                }
            }
            return nadjenaError;
        }

        private Boolean CheckIfErrorsExist()
        {
            Boolean greske = false;

            foreach (CustomError greska in Lista)
            {
                if (greska.Active)
                {
                    greske = true;
                    break;
                }
            }

            return greske;
        }

        /// <summary>
        /// Returns first error from _lista with highest level of errors. In case Errors and Warnings exist form this list, it will return error.
        /// </summary>
        /// <returns></returns>
        private CustomError GetHighestError()
        {
            CustomError najGreska = null;

            foreach (CustomError greska in Lista)
            {
                if (greska.Active)
                {
                    if (najGreska == null)
                    {
                        najGreska = greska;
                    }
                    else
                    {
                        // Relies on the numeric order of CustomErrorType, where a higher value
                        // means more severe. Ties keep the earlier error.
                        if (greska.Type > najGreska.Type)
                        {
                            najGreska = greska;
                        }
                    }
                }
            }

            return najGreska;
        }
        private Image GetHighestErrorImage()
        {
            Image najSlika;

            CustomError najGreska = GetHighestError();

            if (najGreska != null)
            {
                najSlika = najGreska.Image;
            }
            else
            {
                // When no error is active, the no-error image is loaded from disk again on every
                // refresh.
                najSlika = Image.FromFile(CustomError.GetImagePath(CustomErrorType.NoError));
            }

            return najSlika;
        }

        /// <summary>
        /// As function stands, has to be called whenever there is event for activating of some error in the list. Or manually.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomError_ActiveChanged(object sender, EventArgs e)
        {
            RefreshListProperties();
        }

        public void RefreshListProperties()
        {
            // The flag is set to true on every refresh and never cleared here, so consumers must
            // reset it themselves.
            ErrorsStateChanged = true;
            HasErrors = CheckIfErrorsExist();
            HighestErrorImage = GetHighestErrorImage();
        }
    }
}
