// Namespaces that the scripts name and that hold nothing yet.
namespace Zaltarex.Language
{
}

namespace Zaltarex.Extensions.Linq
{
}

namespace Zaltarex.DateTime
{
}
