// Stand-in for the Microsoft Office Excel interop assembly (Microsoft.Office.Interop.Excel),
// which no package registry here serves. BaseEleParm.cs and BarCodeEleParm.cs only alias the
// namespace and use nothing in it, so it is declared empty.
namespace Microsoft.Office.Interop.Excel
{
}
