// Stand-in for the application's Agilent.B1500.Test.Methods.ServiceInterface assembly: the Y axes of an XY graph,
// an ordered sequence of at most MaxCount axes.
namespace Agilent.B1500.Test.Methods.ServiceInterface
{
	public interface IAxisDatumDefinitionSequence
	{
		int Count { get; }
		int MaxCount { get; }
		IAxisDatumDefinition this[int index] { get; }
		IAxisDatumDefinition Add();
		void Remove(IAxisDatumDefinition item);
		void Move(IAxisDatumDefinition item, int offset);
	}
}
