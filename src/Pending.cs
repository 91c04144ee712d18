// Placeholders for members whose jobs are not done yet; each moves to its own file with its job.
#pragma warning disable CS0626
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
