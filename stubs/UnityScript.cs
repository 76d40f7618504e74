// Stand-in for UnityScript's runtime library: three scripts import UnityScript.Lang and call
// nothing in it, so the namespace alone is enough.
namespace UnityScript.Lang { }
