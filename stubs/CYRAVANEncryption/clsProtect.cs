// Stand-in for the CYRAVANEncryption COM component. It holds no cipher: DecryptURL returns the
// text it is given unchanged, so the stand-in key file holds its entry as plain text.
namespace CYRAVANEncryption;

public class clsProtect
{
	public string SecretKey { get; set; }

	public string DecryptURL(ref string text)
	{
		return text;
	}
}
