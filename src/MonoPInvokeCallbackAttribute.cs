/*
 * Attribute taking a type argument; the constructor stores nothing.
 */
using UnityEngine;



public sealed class MonoPInvokeCallbackAttribute : System.Attribute {

	public MonoPInvokeCallbackAttribute (System.Type type) {
	}
}
