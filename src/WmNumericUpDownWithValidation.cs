using System;
using System.Windows.Forms;

class WmNumericUpDownWithValidation : NumericUpDown {

    protected override void OnTextBoxKeyPress(Object source, KeyPressEventArgs e) {
        // Enter is swallowed so it doesn't reach the base handler; moving focus on triggers
        // OnLostFocus, which commits the typed value.
        if (e.KeyChar == '\r') {
            e.Handled = true;
            // When you press Enter in the edit text of the NumericUpDown it will leave focus, and
            // will update the actual model (the property that you bind to Value as well as the
            // actual Maximum and Minimum properties)
            this.SelectNextControl(this, true, true, true, true);
        }
        else { 
            base.OnTextBoxKeyPress(source, e);
        }
    }

    protected override void OnLostFocus(EventArgs e) {
        // Validation runs before the base call so LostFocus listeners see the corrected Value, not
        // the raw text.
        ValidateEditText();
        /* if you lose focus on this control by hitting a button, it's going to have its default
         * action performed before we get a chance to validate the contents of the edit text.
         * However, this is otherwise fine because when the default action will update the property
         * based on the now-validated model.
         */

        base.OnLostFocus(e);

        /* Note that the less-than-symmetric logic in this control is simply because the
         * LostFocus event isn't cancellable in Winforms, and so there's no good symmetric way to
         * handle it.
         */
    }
}
