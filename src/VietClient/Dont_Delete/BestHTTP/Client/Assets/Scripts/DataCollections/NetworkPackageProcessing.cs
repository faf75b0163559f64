/*
 * Wraps outgoing SFS objects and unwraps incoming ones through pluggable handler chains. Sending
 * serializes the object to JSON and runs its bytes through the encrypt handlers and its text
 * through the checksum handlers. Receiving runs the bytes through the decrypt handlers, recomputes
 * the checksum and maps the JSON to T.
 */
using rot.core.base_logic;
using System.Collections.Generic;
using System.Text;
using LitJson2;
using Sfs2X.Util;
using UnityEngine;
using Sfs2X.Entities.Data;

public class NetworkPackageProcessing
{
	public List<IBaseCryptoProcessing> encryptHandlers = new List<IBaseCryptoProcessing> ();
	public List<IBaseChecksumProcessing> checksumHandlers = new List<IBaseChecksumProcessing> ();
	public List<IBaseCryptoProcessing> decryptHandlers = new List<IBaseCryptoProcessing> ();

	public T processReceivedPackage<T> (ISFSObject dataBeProcessed)
	{
		byte[] receivedPackage = dataBeProcessed.GetByteArray ("data").Bytes;
		string encodedChecksum = dataBeProcessed.GetUtfString ("checksum");
		// A null payload or checksum is rejected before any decrypt handler runs.
		if (receivedPackage == null || encodedChecksum == null) {
			throw new ROTIllegalArgumentException ();
		}
		foreach (IBaseCryptoProcessing decryptData in decryptHandlers) {
			receivedPackage = decryptData.processData (receivedPackage);
		}
		string decryptedJsonString = Encoding.UTF8.GetString (receivedPackage);
		// checksum validation
		string decodedChecksum = decryptedJsonString;
		// The checksum is computed over the decrypted text, so the decrypt chain must exactly undo
		// the sender's encrypt chain or validation fails.
		foreach (IBaseChecksumProcessing processor in checksumHandlers) {
			decodedChecksum = processor.processData (decodedChecksum);
		}
		if (decodedChecksum != encodedChecksum) {
			throw new MD5ChecksumException ();
		}
		return JsonMapper.ToObject<T> (decryptedJsonString);
	}

	public ISFSObject processSentPackage (ISFSObject dataBeProcessed)
	{
		ISFSObject resultPackage = new SFSObject ();
		string jsonString = dataBeProcessed.ToJson ();
		byte[] encryptedPackage = Utils.GetBytes (jsonString);
		// The checksum starts from the unencrypted JSON, which matches the receiver recomputing it
		// after decryption.
		string checksumString = jsonString;
		foreach (IBaseCryptoProcessing encryptData in encryptHandlers) {
			encryptedPackage = encryptData.processData (encryptedPackage);
		}
		foreach (IBaseChecksumProcessing processor in checksumHandlers) {
			checksumString = processor.processData (checksumString);
		}
		resultPackage.PutByteArray ("data", new ByteArray (encryptedPackage));
		resultPackage.PutUtfString ("checksum", checksumString);
		return resultPackage;
	}

	public void addEncryptHandler<T> ()
	{
		// Handlers run in the order they are added, and T needs a public parameterless constructor
		// and must implement the handler interface, or creation or the cast throws.
		encryptHandlers.Add ((IBaseCryptoProcessing)System.Activator.CreateInstance (typeof(T)));
	}

	public void addChecksumHandler<T> ()
	{
		checksumHandlers.Add ((IBaseChecksumProcessing)System.Activator.CreateInstance (typeof(T)));
	}

	public void addDecryptHandler<T> ()
	{
		decryptHandlers.Add ((IBaseCryptoProcessing)System.Activator.CreateInstance (typeof(T))); 
	}
}
