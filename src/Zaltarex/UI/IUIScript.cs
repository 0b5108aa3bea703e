/*
 * UI script contract with a single Init method that takes string-to-string parameters.
 */
using System.Collections.Generic;

namespace Zaltarex.UI
{
	public interface IUIScript
	{
		void Init(Dictionary<string, string> parameters);
	}
} // namespace
