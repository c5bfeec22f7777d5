// Stand-in for the Boo.Lang namespace: some scripts name it in a using line and call nothing from it.
namespace Boo.Lang { }
