// The namespace Minecart.cs names in a using; nothing in it is called.
namespace com.welteria.Helpers
{
}
