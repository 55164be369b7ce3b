// Stand-in for the PowerShell hosting API (System.Management.Automation) that runs the pipeline in
// an out-of-process pwsh: one output or error line of the pipeline.
namespace System.Management.Automation
{
	public class PSObject
	{
		private object _baseObject;

		public PSObject(object _obj)
		{
			_baseObject = _obj;
		}

		public override string ToString()
		{
			return _baseObject == null ? "" : _baseObject.ToString();
		}
	}
}
