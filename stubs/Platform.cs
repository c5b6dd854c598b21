// Stand-in for the Android platform, which doesn't exist off a device: only what src/ calls.
// A Context reads its assets from a folder, and its locale starts as the machine's UI language.
using System;
using System.Globalization;
using System.IO;

namespace Android.Content
{
	public class Context {

		public Context(string assetsFolder) {
			Assets = new Res.AssetManager(assetsFolder);
		}

		public Res.AssetManager Assets { get; }

		public Res.Resources Resources { get; } = new Res.Resources();
	}
}

namespace Android.Content.Res
{
	public class AssetManager {

		private readonly string folder;

		public AssetManager(string folder) {
			this.folder = folder;
		}

		// Throws when the file is missing, as Android does.
		public Stream Open(string fileName) {
			return File.OpenRead(Path.Combine(folder, fileName));
		}
	}

	public class Resources {
		public Configuration Configuration { get; } = new Configuration();
	}

	public class Configuration {
		public Java.Util.Locale Locale { get; set; } = new Java.Util.Locale(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName);
	}
}

namespace Android.App
{
	public static class Application {
		// Set by the host, as an app's process does on a device.
		public static Android.Content.Context Context { get; set; }
	}
}

namespace Android.Util
{
	public interface IAttributeSet { }
}

namespace Android.Runtime
{
	public enum JniHandleOwnership { DoNotTransfer, TransferLocalRef, TransferGlobalRef }

	public static class ResourceIdManager {
		// Resource ids need no update off a device.
		public static void UpdateIdValues() { }
	}
}

namespace Java.Util
{
	public class Locale {

		public Locale(string language) {
			Language = language;
		}

		public string Language { get; }
	}
}

namespace Android.Graphics { }
namespace Android.Graphics.Fonts { }
namespace Java.Util.Concurrent.Locks { }
