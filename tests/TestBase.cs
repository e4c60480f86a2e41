using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Tests
{
	/// <summary>
	/// Shared set-up of the tests: the program folder, test audio, and running the window loop.
	/// </summary>
	public abstract class TestBase
	{
		/// <summary>
		/// A program's base directory ends with a separator, and some of the player's code appends
		/// folder names to it directly; xunit's test domain gives it without one, so it is added here.
		/// </summary>
		static TestBase()
		{
			PropertyInfo setupProperty = typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance);
			AppDomainSetup setup = (AppDomainSetup)setupProperty.GetValue(AppDomain.CurrentDomain);
			setup.ApplicationBase = setup.ApplicationBase.TrimEnd('/') + "/";
		}

		/// <summary>
		/// A new empty folder for the test's files.
		/// </summary>
		protected static string NewFolder(string name)
		{
			string folder = Path.Combine(Path.GetTempPath(), "metal-" + name);
			if (Directory.Exists(folder))
			{
				Directory.Delete(folder, true);
			}
			Directory.CreateDirectory(folder);
			return folder;
		}

		/// <summary>
		/// Writes a 16-bit PCM WAV holding a sine tone.
		/// </summary>
		protected static string WriteWav(string path, double seconds, int rate = 8000, int channels = 1, double frequency = 440)
		{
			int frames = (int)(seconds * rate);
			using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
			{
				writer.Write("RIFF".ToCharArray());
				writer.Write(36 + frames * channels * 2);
				writer.Write("WAVEfmt ".ToCharArray());
				writer.Write(16);
				writer.Write((short)1);
				writer.Write((short)channels);
				writer.Write(rate);
				writer.Write(rate * channels * 2);
				writer.Write((short)(channels * 2));
				writer.Write((short)16);
				writer.Write("data".ToCharArray());
				writer.Write(frames * channels * 2);
				for (int i = 0; i < frames * channels; i++)
				{
					writer.Write((short)(8000 * Math.Sin(2 * Math.PI * frequency * (i / channels) / rate)));
				}
			}
			return path;
		}

		/// <summary>
		/// Writes the header of an AVI file: one video stream with the given codec and bit depth.
		/// </summary>
		protected static string WriteAvi(string path, string fourCC, short bitsPerPixel)
		{
			using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
			{
				writer.Write("RIFF".ToCharArray());
				writer.Write(4 + 12 + 64 + 12 + 64 + 48);
				writer.Write("AVI LIST".ToCharArray());
				writer.Write(4 + 64 + 12 + 64 + 48);
				writer.Write("hdrlavih".ToCharArray());
				writer.Write(56);
				writer.Write(new byte[56]);
				writer.Write("LIST".ToCharArray());
				writer.Write(4 + 64 + 48);
				writer.Write("strlstrh".ToCharArray());
				writer.Write(56);
				writer.Write(("vids" + fourCC).ToCharArray());
				writer.Write(new byte[48]);
				writer.Write("strf".ToCharArray());
				writer.Write(40);
				writer.Write(40);
				writer.Write(320);
				writer.Write(240);
				writer.Write((short)1);
				writer.Write(bitsPerPixel);
				writer.Write(fourCC.ToCharArray());
				writer.Write(new byte[20]);
			}
			return path;
		}

		/// <summary>
		/// Runs the window loop for a while, so timers tick and windows load.
		/// </summary>
		protected static void Pump(int milliseconds)
		{
			DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
			do
			{
				Application.DoEvents();
				Thread.Sleep(20);
			}
			while (DateTime.Now < end);
		}

		/// <summary>
		/// Runs the window loop until the condition holds, at most for the given time.
		/// </summary>
		protected static bool PumpUntil(Func<bool> condition, int milliseconds)
		{
			DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
			while (!condition() && DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(20);
			}
			return condition();
		}

		/// <summary>
		/// Calls a form's or control's own event handler, as a user's action would.
		/// </summary>
		protected static void Raise(object target, string handler, EventArgs args)
		{
			target.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { target, args });
		}

		/// <summary>
		/// Raises a control's event as the window system does, through its protected On method.
		/// </summary>
		protected static void Fire(Control control, string onMethod, EventArgs args)
		{
			control.GetType().GetMethod(onMethod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { args });
		}

		/// <summary>
		/// The player joins folder and file with a backslash, which MONO_IOMAP maps for file access.
		/// </summary>
		protected static string Normal(object path)
		{
			return path == null ? null : path.ToString().Replace('\\', '/');
		}

		protected static T Field<T>(object target, string name)
		{
			return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
		}
	}
}
