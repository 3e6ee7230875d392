// Stand-in for the application's Agilent.B1500.Test.Methods.ServiceInterface assembly: one axis of an XY graph.
// The datum, group and scale are chosen from their candidates; the scale and the limits take either a value
// or a script name (setting a value clears the script); a script must be a name, else NlsException.
using System;
using System.Text.RegularExpressions;
using Agilent.B1500.DataModels;
using Agilent.B1500.Nls;

namespace Agilent.B1500.Test.Methods.ServiceInterface
{
	public class AxisDatumDefinition : IAxisDatumDefinition
	{
		private static readonly IDescriptorSet scales = new DescriptorSet("LINEAR", "LOG");

		private readonly IDescriptorSet data;
		private readonly string[] groupNames;
		private IDescriptor datum;
		private string groupName;
		private IDescriptor scale;
		private string scaleScript;
		private IQualifiedDouble leftBottom;
		private string leftBottomScript;
		private IQualifiedDouble rightTop;
		private string rightTopScript;

		/// <summary>
		/// An axis plotting <paramref name="datum"/> (one of <paramref name="data"/>) in group
		/// <paramref name="groupName"/>; <paramref name="groupNames"/> lists the groups, "" (no group) first.
		/// </summary>
		public AxisDatumDefinition(IDescriptorSet data, IDescriptor datum, string[] groupNames, string groupName)
		{
			this.data = data;
			this.groupNames = groupNames;
			Datum = datum;
			GroupName = groupName;
			scale = scales[0];
			leftBottom = new QualifiedDouble(0.0);
			rightTop = new QualifiedDouble(1.0);
		}

		public IDescriptor Datum
		{
			get { return datum; }
			set
			{
				if (data.IndexOf(value) < 0)
				{
					throw new ArgumentException("not a datum of this test: " + value);
				}
				datum = value;
			}
		}

		public IDescriptorSet Data
		{
			get { return data; }
		}

		public string GroupName
		{
			get { return groupName; }
			set
			{
				if (Array.IndexOf(groupNames, value) < 0)
				{
					throw new ArgumentException("no such group: " + value);
				}
				groupName = value;
			}
		}

		public string[] GroupNames
		{
			get { return groupNames; }
		}

		public IDescriptor Scale
		{
			get { return scale; }
			set
			{
				if (scales.IndexOf(value) < 0)
				{
					throw new ArgumentException("no such scale: " + value);
				}
				scale = value;
				scaleScript = null;
			}
		}

		public IDescriptorSet Scales
		{
			get { return scales; }
		}

		public string ScaleScript
		{
			get { return scaleScript; }
			set { scaleScript = CheckScript(value); }
		}

		public IQualifiedDouble LeftBottom
		{
			get { return leftBottom; }
			set
			{
				leftBottom = value;
				leftBottomScript = null;
			}
		}

		public string LeftBottomScript
		{
			get { return leftBottomScript; }
			set { leftBottomScript = CheckScript(value); }
		}

		public IQualifiedDouble RightTop
		{
			get { return rightTop; }
			set
			{
				rightTop = value;
				rightTopScript = null;
			}
		}

		public string RightTopScript
		{
			get { return rightTopScript; }
			set { rightTopScript = CheckScript(value); }
		}

		public bool RunTimeAutoScale { get; set; }

		/// <summary>
		/// A script is a name: a letter or '_', then letters, digits or '_'. Null or "" clears the script.
		/// </summary>
		private static string CheckScript(string script)
		{
			if (!string.IsNullOrEmpty(script) && !Regex.IsMatch(script, "^[A-Za-z_][A-Za-z0-9_]*$"))
			{
				throw new NlsException("\"" + script + "\" is not a script name.");
			}
			return script;
		}
	}
}
