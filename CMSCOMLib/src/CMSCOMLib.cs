/*
 * Exposes a native security component to .NET through COM interop. CMSCOMClass is the creatable
 * class and _DCMSCOM the interface carrying the same members; the event provider and sink helper
 * handle the component's events through COM connection points. Every operation passes BSTR strings
 * into the component and gets back either a bool success flag or a BSTR result, so output such as
 * signatures, ciphertext or digests never comes back through the bool-returning calls. The
 * certificate getters take no input, so they report state the component kept from earlier calls,
 * and call order matters. The event provider must run Init before its connection point or sink
 * list is used, and Dispose releases it.
 */
namespace CMSCOMLib
{
	/// <summary>
	/// FHidden hides this type from type-library browsers, and ClassInterfaceType.None means no
	/// class interface is made for it, so COM clients see it only through the event interface it
	/// implements. Because it implements that interface, an instance can be handed to a connection
	/// point as the receiver of the component's events. The constructor is internal, so only this
	/// assembly can create one.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class _DCMSCOMEvents_SinkHelper : _DCMSCOMEvents
	{
		/// <summary>
		/// Registration cookie for this sink. IConnectionPoint.Advise hands out such a cookie, and
		/// IConnectionPoint.Unadvise needs the same value to detach, so it must be kept while the
		/// sink is attached. The constructor sets it to zero to mark the state before any
		/// registration.
		/// </summary>
		public int m_dwCookie;

		internal _DCMSCOMEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
		}
	}

	internal sealed partial class _DCMSCOMEvents_EventProvider : _DCMSCOMEvents_Event, System.IDisposable
	{
		/// <summary>
		/// Resolves the component's event connection point and creates an empty sink list. The
		/// constructor does not call it, so until Init runs, m_ConnectionPoint and
		/// m_aEventSinkHelpers are both null and any use of them throws NullReferenceException. It
		/// reads m_ConnectionPointContainer, so it can only run after construction.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
			// The interface id is held in a local because FindConnectionPoint takes it by ref, and
			// a ref argument has to be a variable. It must equal the id the component uses for its
			// event interface, otherwise no connection point is found.
			System.Guid riid = new System.Guid("CF933045-B1C9-4ECE-A7D1-AE3E9AE6C3A8");
			// In the ComTypes declaration this method returns void, so a failing HRESULT surfaces
			// here as an exception rather than as a null out value. When that happens the
			// following lines do not run, and the sink list stays null as well.
			this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out connectionPoint);
			this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)connectionPoint;
			// ArrayList stores entries as object, so code that reads sink helpers back out must
			// cast them. Each Init call assigns a fresh empty list, so a second Init call leaves
			// the provider without the entries it held before.
			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Only stores the container. The cast throws InvalidCastException when the argument is not
		/// an IConnectionPointContainer, for example a plain managed object. A null argument casts
		/// to null without error, so that failure appears later, when Init calls
		/// FindConnectionPoint.
		/// </summary>
		public _DCMSCOMEvents_EventProvider(object RCWConnectionPointContainer)
		{
			this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)RCWConnectionPointContainer;
		}

		/// <summary>
		/// Cleanup does the release work. GC.SuppressFinalize then tells the runtime not to
		/// finalize this object, so a finalizer does not repeat the cleanup.
		/// </summary>
		public void Dispose()
		{
			this.Cleanup();
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Set once by the constructor and read by Init to look up the connection point.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Sink helpers kept by this provider; null until Init creates the list.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// The event connection point found by Init; null before Init.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
	}

	/// <summary>
	/// ComImport means these extern members have no managed body: creating the class creates the
	/// COM object named by the Guid attribute, and every call goes to that object.
	/// ComSourceInterfaces names _DCMSCOMEvents as the event source; the string is a null-separated
	/// list, and the closing \0\0 ends it.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(((System.Runtime.InteropServices.ClassInterfaceType)(0)))]
	[System.Runtime.InteropServices.ComSourceInterfaces("CMSCOMLib._DCMSCOMEvents\0\0")]
	[System.Runtime.InteropServices.TypeLibType(((short)34))]
	[System.Runtime.InteropServices.Guid("2B92874C-DCA6-4641-AEA5-BAEDE459B41C")]
	[System.Runtime.InteropServices.ComImport]
	public class CMSCOMClass : _DCMSCOM, CMSCOM, _DCMSCOMEvents_Event
	{
		/// <summary>
		/// Sets up the component from a provider name and a password and reports success as a bool.
		/// Both strings cross as BSTRs, and a null string becomes a null BSTR. Only the flag comes
		/// back, so whatever this call sets up lives inside this COM object instance, not with the
		/// caller.
		/// </summary>
		[System.Runtime.InteropServices.DispId(8)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public extern virtual bool Initialize([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ProviderName, 
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Password);
		/// <summary>
		/// Returns only whether signing succeeded. The signed data is not part of the return value,
		/// so the caller has to obtain it through another member.
		/// </summary>
		[System.Runtime.InteropServices.DispId(9)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public extern virtual bool Sign([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Content);
		/// <summary>
		/// Takes the original content and the signed data and returns a bool. A false result covers
		/// a mismatch and any other failure alike, and the return value alone cannot tell them
		/// apart.
		/// </summary>
		[System.Runtime.InteropServices.DispId(10)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public extern virtual bool Verify([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Content, 
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SignedData);
		/// <summary>
		/// The certificate comes in the CertPem string rather than from component state. As with
		/// Sign, only a success flag comes back, not the ciphertext.
		/// </summary>
		[System.Runtime.InteropServices.DispId(11)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public extern virtual bool Encrypt([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Content, 
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CertPem);
		/// <summary>
		/// Takes the encrypted data as a string and returns only a bool, so the decrypted content
		/// is not in the result of this call.
		/// </summary>
		[System.Runtime.InteropServices.DispId(12)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public extern virtual bool Decrypt([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string EncryptedData);
		/// <summary>
		/// Takes a certificate as CertPem text and returns a bool with no other output. The
		/// argument-free getters below take no certificate, so they can only report state the
		/// component holds from calls like this one.
		/// </summary>
		[System.Runtime.InteropServices.DispId(13)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public extern virtual bool CertParse([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CertPem);
		/// <summary>
		/// A setup path alongside Initialize that takes a file name in GMDLLFileName instead of a
		/// provider name. Like Initialize, it reports only success.
		/// </summary>
		[System.Runtime.InteropServices.DispId(14)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public extern virtual bool InitializeGM([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string GMDLLFileName, 
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Password);
		/// <summary>
		/// Takes no arguments and returns only a flag, so any information it gathers stays in the
		/// component and is not handed back.
		/// </summary>
		[System.Runtime.InteropServices.DispId(15)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public extern virtual bool GetAllCSPInfo();
		/// <summary>
		/// algo is a 16-bit short. Passing an int variable needs an explicit cast, which wraps any
		/// value outside -32768 to 32767; for example, (short)70000 is 4464 (70000 - 65536). The
		/// digest itself is not in the bool result.
		/// </summary>
		[System.Runtime.InteropServices.DispId(16)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public extern virtual bool Digest([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string srcData, short algo);
		/// <summary>
		/// The only member here that takes an error id and returns text. The marshaler copies the
		/// returned BSTR into a managed string, and a null BSTR arrives as null, so check for null
		/// before using the result.
		/// </summary>
		[System.Runtime.InteropServices.DispId(17)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public extern virtual string GetLastErrorInfo(int errorid);
		/// <summary>
		/// This getter and the ones after it, up to GetKeyUsage, take no argument, so each value
		/// comes from certificate state already held in the component. Which certificate that is
		/// depends on the calls made earlier on this instance, so the results follow call order.
		/// </summary>
		[System.Runtime.InteropServices.DispId(18)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public extern virtual string GetCertVersion();
		[System.Runtime.InteropServices.DispId(19)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public extern virtual string GetSerialNumber();
		[System.Runtime.InteropServices.DispId(20)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public extern virtual string GetSignatureAlgorithm();
		[System.Runtime.InteropServices.DispId(21)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public extern virtual string GetIssuer();
		[System.Runtime.InteropServices.DispId(22)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public extern virtual string GetSubject();
		[System.Runtime.InteropServices.DispId(23)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public extern virtual string GetNotBefore();
		[System.Runtime.InteropServices.DispId(24)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public extern virtual string GetNotAfter();
		/// <summary>
		/// Returns key usage as a string rather than a numeric set of flags, so callers must parse
		/// whatever text the component produces.
		/// </summary>
		[System.Runtime.InteropServices.DispId(25)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public extern virtual string GetKeyUsage();
		/// <summary>
		/// Returns the held certificate as a string. GetCertEx, which follows, picks a certificate
		/// with a short CertType instead.
		/// </summary>
		[System.Runtime.InteropServices.DispId(26)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public extern virtual string GetCert();
		/// <summary>
		/// CertType is a short and narrows the same way as Digest's algo. The values it accepts are
		/// decided inside the component.
		/// </summary>
		[System.Runtime.InteropServices.DispId(27)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public extern virtual string GetCertEx(short CertType);
		/// <summary>
		/// Takes an Item string that selects one part of the subject, rather than the whole text
		/// GetSubject returns. GetIssuerEx does the same for the issuer.
		/// </summary>
		[System.Runtime.InteropServices.DispId(28)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public extern virtual string GetSubjectEx([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Item);
		[System.Runtime.InteropServices.DispId(29)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public extern virtual string GetIssuerEx([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Item);
		/// <summary>
		/// Takes an interface string, a password and an int type code, and returns only a success
		/// flag.
		/// </summary>
		[System.Runtime.InteropServices.DispId(30)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public extern virtual bool SetPasswd([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string szInterface, 
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string szPasswd, int lCKType);
		[System.Runtime.InteropServices.DispId(31)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public extern virtual bool ClearPasswd();
		/// <summary>
		/// Unlike the argument-free getters, this takes the certificate in szCertPem on every call,
		/// along with an int item selector and an OID string in szExOid.
		/// </summary>
		[System.Runtime.InteropServices.DispId(32)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public extern virtual string GetCertInfo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string szCertPem, 
			int lItem, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string szExOid);
		/// <summary>
		/// Checks a certificate passed as text and returns only a bool, so a false result does not
		/// say why the check failed.
		/// </summary>
		[System.Runtime.InteropServices.DispId(33)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public extern virtual bool VerifyCert([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string szCertPem);
		/// <summary>
		/// Unlike Sign, this returns its output as a BSTR string rather than a flag, so the result
		/// comes straight back to the caller.
		/// </summary>
		[System.Runtime.InteropServices.DispId(34)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public extern virtual string SignEnvelope([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string szData);
		/// <summary>
		/// Takes szSigned and returns a string rather than a bool, so the caller has to judge
		/// success from the returned text.
		/// </summary>
		[System.Runtime.InteropServices.DispId(35)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public extern virtual string VerifySignEnvelope([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string szSigned);
		/// <summary>
		/// The only void member: it takes no arguments and returns nothing. Its DispId matches the
		/// one declared on _DCMSCOM.
		/// </summary>
		[System.Runtime.InteropServices.DispId(-552)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public extern virtual void AboutBox();
	}

	/// <summary>
	/// Interface view of the same component. Every member repeats the signature and DispId of its
	/// counterpart on CMSCOMClass: 8 through 35, plus AboutBox. The DispId identifies the method to
	/// the component, so changing a number on one side only sends calls to a different method.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.TypeLibType(((short)4112))]
	[System.Runtime.InteropServices.InterfaceType(((short)2))]
	[System.Runtime.InteropServices.Guid("6CE765B1-CD1B-44A0-ABE6-66723E25BB44")]
	public interface _DCMSCOM
	{
		/// <summary>
		/// Attribute placement varies between members here, with DispId sometimes before and
		/// sometimes after MethodImpl. Attribute order has no effect in C#, so only the values
		/// matter.
		/// </summary>
		[System.Runtime.InteropServices.DispId(8)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		bool Initialize([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ProviderName, 
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Password);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(9)]
		bool Sign([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Content);
		[System.Runtime.InteropServices.DispId(10)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		bool Verify([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Content, 
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SignedData);
		[System.Runtime.InteropServices.DispId(11)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		bool Encrypt([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Content, 
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CertPem);
		[System.Runtime.InteropServices.DispId(12)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		bool Decrypt([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string EncryptedData);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispId(13)]
		bool CertParse([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CertPem);
		[System.Runtime.InteropServices.DispId(14)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		bool InitializeGM([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string GMDLLFileName, 
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Password);
		[System.Runtime.InteropServices.DispId(15)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		bool GetAllCSPInfo();
		[System.Runtime.InteropServices.DispId(16)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		bool Digest([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string srcData, short algo);
		/// <summary>
		/// The return MarshalAs BStr makes the marshaler convert the component's BSTR into a
		/// managed string. The same holds for every string-returning member of this interface.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.InteropServices.DispId(17)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		string GetLastErrorInfo(int errorid);
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.InteropServices.DispId(18)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		string GetCertVersion();
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.InteropServices.DispId(19)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		string GetSerialNumber();
		[System.Runtime.InteropServices.DispId(20)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		string GetSignatureAlgorithm();
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.InteropServices.DispId(21)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		string GetIssuer();
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.InteropServices.DispId(22)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		string GetSubject();
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.InteropServices.DispId(23)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		string GetNotBefore();
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.InteropServices.DispId(24)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		string GetNotAfter();
		[System.Runtime.InteropServices.DispId(25)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		string GetKeyUsage();
		[System.Runtime.InteropServices.DispId(26)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		string GetCert();
		[System.Runtime.InteropServices.DispId(27)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		string GetCertEx(short CertType);
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.InteropServices.DispId(28)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		string GetSubjectEx([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Item);
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.InteropServices.DispId(29)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		string GetIssuerEx([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Item);
		[System.Runtime.InteropServices.DispId(30)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		bool SetPasswd([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string szInterface, 
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string szPasswd, int lCKType);
		[System.Runtime.InteropServices.DispId(31)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		bool ClearPasswd();
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.InteropServices.DispId(32)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		string GetCertInfo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string szCertPem, 
			int lItem, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string szExOid);
		[System.Runtime.InteropServices.DispId(33)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		bool VerifyCert([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string szCertPem);
		[System.Runtime.InteropServices.DispId(34)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		string SignEnvelope([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string szData);
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.InteropServices.DispId(35)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		string VerifySignEnvelope([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string szSigned);
		/// <summary>
		/// Uses the same negative DispId as AboutBox on CMSCOMClass, outside the 8 to 35 range of
		/// the other members.
		/// </summary>
		[System.Runtime.InteropServices.DispId(-552)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void AboutBox();
	}
}
