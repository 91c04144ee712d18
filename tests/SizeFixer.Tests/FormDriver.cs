using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

/// <summary>
/// Drives the program's forms as a user would: reads their controls, clicks through their
/// handlers, and closes any modal window that a click opens.
/// </summary>
internal static class FormDriver
{
	public static T Field<T>(object owner, string name)
	{
		return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
	}

	public static void Click(object owner, string handler)
	{
		owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { owner, EventArgs.Empty });
	}

	public static void Popup(MenuItem menu)
	{
		typeof(MenuItem).GetMethod("OnPopup", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(menu, new object[] { EventArgs.Empty });
	}

	/// <summary>
	/// Runs action; every modal window it opens is closed at once, or answered by answer when it
	/// is given, and their types are returned in the order they opened.
	/// </summary>
	public static List<string> ClosingModals(Action action, Action<Form> answer = null)
	{
		List<string> seen = new List<string>();
		Timer timer = new Timer();
		timer.Interval = 50;
		timer.Tick += delegate
		{
			foreach (Form form in Application.OpenForms)
			{
				if (form.Modal)
				{
					seen.Add(form.GetType().Name);
					if (answer != null)
					{
						answer(form);
					}
					else
					{
						form.Close();
					}
					return;
				}
			}
		};
		timer.Start();
		action();
		timer.Dispose();
		return seen;
	}
}
