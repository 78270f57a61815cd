/*
 * Defines a contract whose implementers must expose a readable string name.
 */
namespace App {
using System.Windows.Threading;
using System.CodeDom.Compiler;

public interface Session {
string Name {
get;
}
}
}
