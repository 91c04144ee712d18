/*
 * A single shared instance sets TabIndex on each control of an array in array order, starting at
 * the given index or at zero, so three controls numbered from 5 get 5, 6 and 7.
 */
using System.Collections;
using System.Windows.Forms;

class WmTabIndexInitialiser
{
	public static WmTabIndexInitialiser Instance
	{
		get
		{
			return staticInstance;
		}
	}

	public void AssignTabIndices( Control[] controls, int startingIndex )
	{
		System.Collections.IEnumerator myEnum = controls.GetEnumerator();
		while ( myEnum.MoveNext() )
		{
			( ( Control ) myEnum.Current ).TabIndex = startingIndex;
			++startingIndex;
		}
	}

	public void AssignTabIndices( Control[] controls )
	{
		AssignTabIndices( controls, 0 );
	}

	static WmTabIndexInitialiser staticInstance = new WmTabIndexInitialiser();
}
