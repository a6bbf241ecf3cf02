/*
 * Base form with a TitleControlManager that maps the form and its child controls to string
 * resource keys, so that a language switch reapplies every registered title. It also turns
 * input-language changes into an IME mode for ImeModeUtils. It offers design-time detection, MDI
 * client lookup, and a TitleChanged event raised whenever SetTitle runs.
 */
namespace Ellatro.UI20.Forms
{
    using Ellatro.Common20;
    using Ellatro.Common20.BaseClass;
    using Ellatro.Common20.StringResources;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Windows.Forms;

    public class FormBase : Form, IUpdateStringResource, ISetControlTitle, ITitleControl
    {
        private string _formStringResourceKey;
        private readonly TitleControlManager _titleControlManager = new TitleControlManager();
        public event Action<string> TitleChanged;

        /// <summary>
        /// Runs OnDisposing only for an explicit dispose, and before the base class releases the
        /// form's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                OnDisposing();
            }
            base.Dispose(disposing);
        }

        protected virtual void OnDisposing()
        {
        }

        /// <summary>
        /// Maps the new input culture to an IME mode: zh gives OnHalf, ja gives Katakana, and any
        /// other language keeps NoControl. ImeModeUtils is told before the base handler runs.
        /// </summary>
        protected override void OnInputLanguageChanged(InputLanguageChangedEventArgs e)
        {
            ImeMode noControl = ImeMode.NoControl;
            string twoLetterISOLanguageName = e.InputLanguage.Culture.TwoLetterISOLanguageName;
            if (twoLetterISOLanguageName != null)
            {
                if (!(twoLetterISOLanguageName == "zh"))
                {
                    if (twoLetterISOLanguageName == "ja")
                    {
                        noControl = ImeMode.Katakana;
                    }
                }
                else
                {
                    noControl = ImeMode.OnHalf;
                }
            }
            ImeModeUtils.FireInputLanguageChanged(this, noControl);
            base.OnInputLanguageChanged(e);
        }

        void IUpdateStringResource.UpdateStringResource()
        {
            this.OnUpdateStringResource();
        }

        /// <summary>
        /// Walks the child controls first and then reapplies every registered key; an override that
        /// skips this base call leaves registered titles unchanged.
        /// </summary>
        protected virtual void OnUpdateStringResource()
        {
            this._titleControlManager.UpdateStringResource(this);
        }

        public void SetStringResourceKey(object control, string stringResourceKey)
        {
            this._titleControlManager.SetStringResourceKey(control, stringResourceKey);
        }

        public void SetStringResourceKey(IDictionary<object, string> control2StringResourceKey)
        {
            // Registers every pair in turn, and each title takes effect at once.
            ForUtils.ForEach<object, string>(control2StringResourceKey, new Action20<object, string>(this.SetStringResourceKey));
        }

        public void SetTitle(string title)
        {
            // Text is set first, and the same title is then passed to TitleChanged subscribers.
            EventUtils.FireEvent<string>(this.TitleChanged, this.Text = title);
        }

        protected bool RunMode
        {
            get
            {
                return !this.DesignMode;
            }
        }

        /// <summary>
        /// Hides the base property and also answers true when a designer host service is present or
        /// the license manager is in design-time mode, because the base check alone can be false
        /// inside a constructor.
        /// </summary>
        protected bool DesignMode
        {
            get
            {
                return ((((EnvironmentUtils.DesignMode || base.DesignMode) || (base.GetService(typeof(IDesignerHost)) != null)) || (LicenseManager.UsageMode == LicenseUsageMode.Designtime)));
            }
        }

        /// <summary>
        /// Returns the first MdiClient among the direct children, or null when the form is not an
        /// MDI container.
        /// </summary>
        public MdiClient MdiClient
        {
            get
            {
                foreach (Control control in this.Controls)
                {
                    if (control is MdiClient)
                    {
                        return (control as MdiClient);
                    }
                }
                return null;
            }
        }

        public string FormStringResourceKey
        {
            get
            {
                return this._formStringResourceKey;
            }
            // Stores the key and registers the form itself, so its caption is set now and again on
            // each later language update.
            set
            {
                this.SetStringResourceKey(this, this._formStringResourceKey = value);
            }
        }

        string ITitleControl.StringResourceKey { get; set; }

        string ISetControlTitle.Title
        {
            set
            {
                this.SetTitle(value);
            }
        }
    }
}
