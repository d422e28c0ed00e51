// Stand-in for the NativeShare plug-in: the device's share sheet is not rebuilt. Share keeps what
// would be shared (the last share is NativeShare.shared) and prints it.
public class NativeShare
{
    public static NativeShare shared;
    public string file, text;

    public NativeShare AddFile(string path)
    {
        file = path;
        return this;
    }

    public NativeShare SetText(string text)
    {
        this.text = text;
        return this;
    }

    public void Share()
    {
        shared = this;
        System.Console.WriteLine($"Share {file}: {text}");
    }
}
