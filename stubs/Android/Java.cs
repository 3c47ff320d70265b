// Stand-in for Java interop types of Mono.Android: Java.Lang.Object, strings, Java.Util.Locale and the runtime attributes;
// Java.IO's files on the host's file system.
using System;

namespace Android.Runtime
{
    public interface IJavaObject : IDisposable { IntPtr Handle { get; } }

    /// <summary>Names the app's Resource class, so the stand-in can map resource ids to names.</summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public class ResourceDesignerAttribute : Attribute
    {
        public ResourceDesignerAttribute(string fullName) { FullName = fullName; }
        public string FullName { get; }
        public bool IsApplication { get; set; }
    }

    public static class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class PreserveAttribute : Attribute
    {
        public bool AllMembers;
        public bool Conditional;
    }

    [AttributeUsage(AttributeTargets.All)]
    public class GeneratedEnumAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All)]
    public class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { }
    }
}

namespace Java.Interop
{
    public interface IJavaPeerable : IDisposable { }
}

namespace Java.Util
{
    public class Locale : Java.Lang.Object
    {
        public Locale(string language) { Language = language.ToLowerInvariant(); }
        public string Language { get; }

        /// <summary>The device's language, English: the default locale of each start until the app sets another.</summary>
        internal static readonly Locale Device = new Locale("en");
        public static Locale Default { get; set; } = Device;
        public override string ToString() => Language;
    }
}

namespace Java.Lang
{
    public interface ICharSequence
    {
        int Length();
        string ToString();
    }

    public class Object : Android.Runtime.IJavaObject, Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// Always zero, unlike a bound Mono.Android object, which has a Java handle.
        /// </summary>
        public IntPtr Handle => IntPtr.Zero;
        public virtual void Dispose() { }
        public static implicit operator Object(string s) => new String(s);
        public static explicit operator string(Object o) => o?.ToString();
    }

    public class String : Object, ICharSequence
    {
        readonly string value;
        public String(string value) { this.value = value ?? ""; }
        public int Length() => value.Length;
        public override string ToString() => value;
        /// <summary>
        /// Equal to any object whose text matches, a System.String included, where Java's equals
        /// holds only for another String.
        /// </summary>
        public override bool Equals(object obj) => obj?.ToString() == value;
        public override int GetHashCode() => value.GetHashCode();
    }

    public class Exception : System.Exception
    {
        public Exception() { }
        public Exception(string message) : base(message) { }
    }

    public static class Math
    {
        public static double Sin(double a) => System.Math.Sin(a);
        public static double Cos(double a) => System.Math.Cos(a);
        public static double Tan(double a) => System.Math.Tan(a);
        public static double Pow(double a, double b) => System.Math.Pow(a, b);
    }
}

namespace Java.Util.Regex
{
    /// <summary>Java's regular expressions on .NET's: possessive quantifiers become atomic groups.</summary>
    public sealed class Pattern : Java.Lang.Object
    {
        readonly System.Text.RegularExpressions.Regex regex;
        Pattern(string pattern)
        {
            var net = System.Text.RegularExpressions.Regex.Replace(pattern, @"(\[[^\]]*\]|\\.|[^\\()\[\]])(\{\d*,?\d*\}|[*+?])\+", "(?>$1$2)");
            regex = new System.Text.RegularExpressions.Regex("^(?:" + net + ")$");
        }
        public static Pattern Compile(string regex) => new Pattern(regex);
        /// <summary>
        /// A null input is matched as empty, where Java's Pattern.matcher throws a
        /// NullPointerException.
        /// </summary>
        public Matcher Matcher(Java.Lang.ICharSequence input) => new Matcher(regex, input?.ToString() ?? "");
    }

    public sealed class Matcher : Java.Lang.Object
    {
        readonly System.Text.RegularExpressions.Regex regex;
        readonly string input;
        internal Matcher(System.Text.RegularExpressions.Regex regex, string input) { this.regex = regex; this.input = input; }
        /// <summary>True where the whole input matches.</summary>
        public bool Matches() => regex.IsMatch(input);
    }
}

namespace Java.IO
{
    /// <summary>A path on the device's file system, as Java's File.</summary>
    public class File : Java.Lang.Object
    {
        public File(string path) { Path = path; }
        public File(File dir, string name) { Path = System.IO.Path.Combine(dir.Path, name); }
        public string Path { get; }
        public string AbsolutePath => System.IO.Path.GetFullPath(Path);
        public bool Exists() => System.IO.File.Exists(Path) || System.IO.Directory.Exists(Path);

        /// <summary>Makes this folder only where its parent exists and it does not.</summary>
        public bool Mkdir()
        {
            if (Exists() || !System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(AbsolutePath))) return false;
            System.IO.Directory.CreateDirectory(Path);
            return true;
        }

        public bool Delete()
        {
            // A folder that still has contents makes Directory.Delete throw an IOException here,
            // where Java's delete returns false.
            if (System.IO.File.Exists(Path)) System.IO.File.Delete(Path);
            else if (System.IO.Directory.Exists(Path)) System.IO.Directory.Delete(Path);
            else return false;
            return true;
        }

        public override string ToString() => Path;
    }

    public class FileOutputStream : Java.Lang.Object
    {
        readonly System.IO.FileStream stream;
        public FileOutputStream(File file) { stream = new System.IO.FileStream(file.Path, System.IO.FileMode.Create, System.IO.FileAccess.Write); }
        public void Write(byte[] buffer) => stream.Write(buffer, 0, buffer.Length);
        public void Flush() => stream.Flush();
        public void Close() => stream.Dispose();
    }
}
