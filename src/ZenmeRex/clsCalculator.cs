/*
 * Declares the ZenmeRex calculator COM interface; new on it creates clsCalculatorClass.
 */
using System.Runtime.InteropServices;

namespace ZenmeRex;

[ComImport]
[Guid("51E98258-D4C5-47EE-A2AF-445CFF9EF542")]
[CoClass(typeof(clsCalculatorClass))]
[TypeIdentifier]
public interface clsCalculator : _clsCalculator
{
}
