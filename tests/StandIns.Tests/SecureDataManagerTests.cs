using System;
using System.Security.Cryptography;
using System.Text;
using Galdevia.SBCC.Security;
using Xunit;

/// <summary>
/// Passwords kept in settings (SMTP, CSTA, report connections) are stored with SecureDataManager.Protect and read
/// with Unprotect, through the symmetric provider configured for the application.
/// </summary>
public class SecureDataManagerTests
{
    [Fact]
    public void ProtectedPasswordIsUnreadableAndComesBackWithUnprotect()
    {
        string cipher = SecureDataManager.Protect("smtp-Pässword");

        Assert.DoesNotContain("smtp", Encoding.Unicode.GetString(Convert.FromBase64String(cipher)));
        Assert.NotEqual(cipher, SecureDataManager.Protect("smtp-Pässword"));
        Assert.Equal("smtp-Pässword", SecureDataManager.Unprotect(cipher));
    }

    [Fact]
    public void DamagedOrMissingCipherTextIsRefused()
    {
        byte[] cipher = Convert.FromBase64String(SecureDataManager.Protect("secret"));
        cipher[cipher.Length - 1] ^= 0x55;

        Assert.Throws<CryptographicException>(() => SecureDataManager.Unprotect(Convert.ToBase64String(cipher)));
        Assert.Throws<FormatException>(() => SecureDataManager.Unprotect("not base64!"));
        Assert.Throws<ArgumentNullException>(() => SecureDataManager.Unprotect(null));
    }
}
