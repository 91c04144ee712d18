/*
 * A scrolling panel that resizes itself along one axis to fit its children on every layout pass.
 * The constructor flag chooses the axis. When it is set, the height follows the lowest child's
 * bottom edge; otherwise, the width follows the rightmost child's right edge. A fixed margin is
 * added in both cases, and the other dimension is left as it is.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;

class WmResizableControlContainerPanel : Panel
{
	public static int indentForChildren = 6;
	public static int separator = 4;
	public static int spaceAtEdgeOfPanel = 8;

	bool allowExpansionDownRatherThanRight;

	public WmResizableControlContainerPanel(bool allowExpansionDownRatherThanRight_ )
	{
		allowExpansionDownRatherThanRight = allowExpansionDownRatherThanRight_;

		this.SuspendLayout();
		this.AutoScroll = true;
		this.BorderStyle = BorderStyle.FixedSingle;

		this.Layout += new LayoutEventHandler(this.WmResizableControlContainerPanel_LayoutChange);

		this.ResumeLayout(false);
	}

	public void DisposeOfAllOfChildPanels()
	{
		this.SuspendLayout();

		// Copies the children into an array first, because removing controls from the live
		// collection while enumerating it would change that collection under the loop.
		Control[] children = new Control[this.Controls.Count];
		this.Controls.CopyTo(children, 0);
		IEnumerator enumerator = children.GetEnumerator();
		if (enumerator.MoveNext())
			do
			{
				Control control = (Control) enumerator.Current;
				this.Controls.Remove(control);
			} while (enumerator.MoveNext());

		this.ResumeLayout(false);
	}

	public void ShuffleInitialLayoutOfDropDowns()
	{
	}

	private void WmResizableControlContainerPanel_LayoutChange(object sender, LayoutEventArgs e)
	{
		int largestExtentOfChildren = 0;

		IEnumerator enumerator = this.Controls.GetEnumerator();
		if (enumerator.MoveNext())
			do
			{
				Control control = enumerator.Current as Control;

				Point farEdgeOfControl = control.Location + control.Size;

                if (allowExpansionDownRatherThanRight)
                {
                    if (farEdgeOfControl.Y > largestExtentOfChildren)
                        largestExtentOfChildren = farEdgeOfControl.Y;
                }
                else
                {
                    if (farEdgeOfControl.X > largestExtentOfChildren)
                        largestExtentOfChildren = farEdgeOfControl.X;
                }
			} while (enumerator.MoveNext());

        if (allowExpansionDownRatherThanRight)
        {
            Size newSize = this.Size;
            // Takes the far edge plus the margin. For example, a child at Y=10 with height 30 ends
            // at 40, so the height becomes 48. With no children, the height is 8.
            newSize.Height = largestExtentOfChildren + spaceAtEdgeOfPanel;
            this.Size = newSize;
        }
        else
        {
            Size newSize = this.Size;
            newSize.Width = largestExtentOfChildren + spaceAtEdgeOfPanel;
            this.Size = newSize;
        }
	}
}
