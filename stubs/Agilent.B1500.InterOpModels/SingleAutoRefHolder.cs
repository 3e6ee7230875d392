// Stand-in for the application's Agilent.B1500.InterOpModels assembly: a base that keeps one model object referenced.
namespace Agilent.B1500.InterOpModels
{
	public class SingleAutoRefHolder
	{
		private object autoRef;

		public SingleAutoRefHolder(object model)
		{
			autoRef = model;
		}

		protected void RenewAutoRef(object model)
		{
			autoRef = model;
		}
	}
}
