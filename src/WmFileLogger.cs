using System;
using System.IO;

/// <summary>Creates text files on demand.</summary>
class WmFileLogger
{
	/// <summary>Creates a file with the given name.</summary>
	/// <param name="filename_">Path of the file to create.</param>
	public WmFileLogger(string filename_)
	{
		// FileMode.Create truncates an existing file of the same name.
		FileStream fs = new FileStream(filename_, FileMode.Create, FileAccess.Write);
		this.myWriter = new StreamWriter(fs);
	}

	private StreamWriter myWriter;

	/// <summary>Invokes a special closing function.</summary>
	public void CloseMyFile()
	{
		myWriter.Close();
	}

	/// <summary>Writes a message to file, with a time stamp.</summary>
	public void WritetoFileWithDate(string s)
	{
		DateTime dt = DateTime.Now;
		// The timestamp is written with no separator before the message, for example "1/2/2020
		// 3:04:05 PMmessage".
		myWriter.Write("{0}", dt.ToString());
		// Output is buffered and may not reach disk until CloseMyFile is called.
		myWriter.WriteLine(s);
	}
	/// <summary>Writes a message to file, no time stamp.</summary>
	public void WriteToFileRaw(string s)
	{
		myWriter.WriteLine(s);
	}

	/// <summary>Writes a newline to file.</summary>
	public void WriteLineFeed()
	{
		myWriter.WriteLine();
	}
}
