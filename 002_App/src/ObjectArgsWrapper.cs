/*
 * Scans an object array for text. A non-empty byte array is decoded as UTF-8, a string is used as
 * it is, and elements of any other type are ignored.
 */
using UnityEngine;
using System.Text;

public static class ObjectArgsWrapper {
	/// <summary>
	/// Returns the first non-empty text, or string.Empty when args is null, empty or has no usable
	/// element. For example, {null, 5, "a"} gives "a".
	/// </summary>
	public static string GetFirstNotNullString(this object[] args){
		if(args != null && args.Length > 0){
			for(int i= 0; i < args.Length; i++) {
				if (args[i] == null) {
					continue;
				}

				if (args[i] is byte[]) {
					var bytes = args[i] as byte[];
					if(bytes.Length > 0) {
						try{
							var message = Encoding.UTF8.GetString(bytes);
							if (string.IsNullOrEmpty(message) == false){
								return message;
							}
						}catch{
							//Just jump further
						}
						// A byte array that decodes to empty text or throws moves the scan on to
						// the next element.
						continue;
					}
				}

				if(args[i] is string){
					var message = args[i] as string;
					if(string.IsNullOrEmpty(message) == false){
						return message;
					}
				}
			}
		}

		return string.Empty;
	}

	/// <summary>
	/// The check is an exact, case-sensitive equality test, and a null or empty value always gives
	/// false.
	/// </summary>
	public static bool HasString(this object[] args, string value) {
		if(args != null && args.Length > 0 && string.IsNullOrEmpty(value) == false) { 
			for(int i= 0; i < args.Length; i++) {
				if (args[i] == null) {
					continue;
				}

				if (args[i] is byte[]) {
					var bytes = args[i] as byte[];
					if (bytes.Length > 0) {
						try{
							var message = Encoding.UTF8.GetString(bytes);
							if (string.Equals(value, message)) {
								return true;
							}
						}catch{
							//Just jump further
						}
						continue;
					}
				}

				if (args[i] is string) {
					var message = args[i] as string;
					if (string.Equals(value, message)) {
						return true;
					}
				}
			}
		}

		return false;
	}
}
