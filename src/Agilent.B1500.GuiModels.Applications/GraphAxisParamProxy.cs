/*
 * Adapts a graph axis definition for the editing UI. Plain properties read and write the
 * definition, and lazily built descriptor and numeric proxies expose the axis name, group name,
 * scale type and the Min and Max limits to editor controls. Each proxy is created on first access
 * to its property, keeps its delegates in fields, and is reused afterwards. Group names are shown
 * with empty names replaced by the "(None)" label and are converted back on write. The run-time
 * auto scale flag is copied when the object is constructed and written through to the definition
 * on every set.
 */
using System;

using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels.Applications;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.GuiModels.Applications
{
    public class GraphAxisParamProxy : ParamProxy, IGraphAxisParamProxy, IDisposable
    {
        /// <summary>
        /// The wrapped axis definition, which every property and proxy delegate reads or writes.
        /// </summary>
        private Test.Methods.ServiceInterface.IAxisDatumDefinition paramIO;

        protected DescriptorProxy nameProxy;
        protected DescriptorProxy groupNameProxy;
        protected DescriptorProxy scaleTypeProxy;
        protected NumericProxy minProxy;
        protected NumericProxy maxProxy;

        /// <summary>
        /// Copy of the definition's flag. The getter returns this copy, not the definition's
        /// current value.
        /// </summary>
        protected bool runTimeAutoScale;

        /// <summary>
        /// Group name choices held as display labels. SetGroupName accepts only values in this set.
        /// </summary>
        protected DescriptorSet groupNameCandidates;

        /// <summary>
        /// Delegates given to the lazily built proxies. Each group is assigned only when its proxy
        /// is first created.
        /// </summary>
        protected DescriptorProxy.GetValueMethod nameGetValueMethod;
        protected DescriptorProxy.SetValueMethod nameSetValueMethod;
        protected DescriptorProxy.EnumeratingMethod nameEnumMethod;
        protected DescriptorProxy.GetValueMethod scaleTypeGetValueMethod;
        protected DescriptorProxy.SetValueMethod scaleTypeSetValueMethod;
        protected DescriptorProxy.EnumeratingMethod scaleTypeEnumMethod;
        protected NumericProxy.GetValueMethod minGetValueMethod;
        protected NumericProxy.SetValueMethod minSetValueMethod;
        protected NumericProxy.SetScriptMethod minSetScriptMethod;
        protected NumericProxy.GetScriptMethod minGetScriptMethod;
        protected NumericProxy.GettingUnitMethod minUnitMethod;
        protected NumericProxy.GetValueMethod maxGetValueMethod;
        protected NumericProxy.SetValueMethod maxSetValueMethod;
        protected NumericProxy.SetScriptMethod maxSetScriptMethod;
        protected NumericProxy.GetScriptMethod maxGetScriptMethod;
        protected NumericProxy.GettingUnitMethod maxUnitMethod;

        public IDescriptor Name
        {
            get { return paramIO.Datum; }
            set
            {
                // Only a descriptor found in Data is accepted, and Data's own entry is the one
                // stored. Anything else is ignored.
                int index = paramIO.Data.IndexOf(value);
                if (index >= 0)
                {
                    paramIO.Datum = paramIO.Data[index];
                }
            }
        }

        private const string EmptyGroupNameLabel = "(None)";

        public IDescriptor GroupName
        {
            // The getter returns a new label descriptor on each read, and the setter converts a
            // label back to a plain name.
            get { return GetGroupNameLabel(paramIO.GroupName); }

            set { paramIO.GroupName = GetGroupNameFromLabel(value); }
        }

        public IDescriptor ScaleType
        {
            get { return paramIO.Scale; }
            // The scale is written as given, with no check against Scales.
            set { paramIO.Scale = value; }
        }

        public string ScaleTypeScript
        {
            get { return paramIO.ScaleScript; }
            set { paramIO.ScaleScript = value; }
        }

        public IQualifiedDouble Min
        {
            get { return paramIO.LeftBottom; }
            set
            {
                // A null value is ignored. Only Value is taken from the argument: the current
                // LeftBottom is read, its Value is replaced, and the result is written back.
                if (value == null) return;

                IQualifiedDouble newValue = paramIO.LeftBottom;

                newValue.Value = value.Value;

                paramIO.LeftBottom = newValue;
            }
        }

        public IQualifiedDouble Max
        {
            get { return paramIO.RightTop; }
            set
            {
                // Same handling as Min, applied to RightTop.
                if (value == null) return;

                IQualifiedDouble newValue = paramIO.RightTop;

                newValue.Value = value.Value;

                paramIO.RightTop = newValue;
            }
        }

        public bool RunTimeAutoScale
        {
            get { return this.runTimeAutoScale; }
            set
            {
                // The cached copy and the definition are updated together.
                this.runTimeAutoScale = value;
                this.paramIO.RunTimeAutoScale = this.runTimeAutoScale;
            }
        }

        public GraphAxisParamProxy(Test.Methods.ServiceInterface.IAxisDatumDefinition argDefinition) : base(argDefinition)
        {
            if (argDefinition == null)
            {
                throw new ArgumentNullException("argDefinition");
            }
            paramIO = argDefinition;

            nameProxy = null;
            groupNameProxy = null;
            scaleTypeProxy = null;
            minProxy = null;
            maxProxy = null;

            // Seeds the cached flag from the definition.
            this.runTimeAutoScale = argDefinition.RunTimeAutoScale;

            // 空の場合は"(None)"の表記に入れ替える
            this.groupNameCandidates = new DescriptorSet();
            // The set is filled only here, so group names that the definition reports later are
            // not among the choices.
            foreach (string groupName in paramIO.GroupNames)
            {
                this.groupNameCandidates.Add(GetGroupNameLabel(groupName));
            }
        }

        protected IDescriptor GetNameValue()
        {
            return Name;
        }

        protected void SetNameValue(IDescriptor value)
        {
            Name = value;
        }

        protected IDescriptorSet EnumName()
        {
            return paramIO.Data;
        }

        public IDescriptorProxy NameProxy
        {
            get
            {
                // Built on first access. Later reads return the same proxy.
                if (nameProxy == null)
                {
                    nameGetValueMethod = new DescriptorProxy.GetValueMethod(GetNameValue);
                    nameSetValueMethod = new DescriptorProxy.SetValueMethod(SetNameValue);
                    nameEnumMethod = new DescriptorProxy.EnumeratingMethod(EnumName);

                    // The null arguments leave the script accessors unset, so a name can only be
                    // chosen from Data.
                    nameProxy = new DescriptorProxy(nameSetValueMethod, nameGetValueMethod, null, null, nameEnumMethod);
                }
                return nameProxy;
            }
        }

        protected IDescriptor GetGroupName()
        {
            return GetGroupNameLabel(paramIO.GroupName);
        }

        protected void SetGroupName(IDescriptor value)
        {
            // Values outside the candidate set are dropped and the group name stays unchanged.
            // Example: choosing "(None)" stores an empty string.
            if (groupNameCandidates.Contains(value))
            {
                paramIO.GroupName = GetGroupNameFromLabel(value);
            }
        }

        protected IDescriptorSet EnumGroupName()
        {
            return groupNameCandidates;
        }

        public IDescriptorProxy GroupNameProxy
        {
            get
            {
                if (groupNameProxy == null)
                {
                    groupNameProxy = new DescriptorProxy(new DescriptorProxy.SetValueMethod(SetGroupName), new DescriptorProxy.GetValueMethod(GetGroupName), null, null, new DescriptorProxy.EnumeratingMethod(EnumGroupName));
                }
                return groupNameProxy;
            }
        }

        protected IDescriptor GetScaleTypeValue()
        {
            return this.ScaleType;
        }

        protected void SetScaleTypeValue(IDescriptor value)
        {
            this.ScaleType = value;
        }

        protected string GetScaleTypeScript()
        {
            return this.ScaleTypeScript;
        }

        protected void SetScaleTypeScript(string value)
        {
            this.ScaleTypeScript = value;
        }

        protected IDescriptorSet EnumScaleType()
        {
            return paramIO.Scales;
        }

        public IDescriptorProxy ScaleTypeProxy
        {
            get
            {
                if (scaleTypeProxy == null)
                {
                    scaleTypeGetValueMethod = new DescriptorProxy.GetValueMethod(GetScaleTypeValue);
                    scaleTypeSetValueMethod = new DescriptorProxy.SetValueMethod(SetScaleTypeValue);
                    scaleTypeEnumMethod = new DescriptorProxy.EnumeratingMethod(EnumScaleType);

                    // Unlike the name and group proxies, this proxy also carries the scale script
                    // accessors.
                    scaleTypeProxy = new DescriptorProxy(scaleTypeSetValueMethod, scaleTypeGetValueMethod, new DescriptorProxy.SetScriptMethod(SetScaleTypeScript), new DescriptorProxy.GetScriptMethod(GetScaleTypeScript), scaleTypeEnumMethod);
                }
                return scaleTypeProxy;
            }
        }

        protected IQualifiedDouble GetMinValue()
        {
            return this.Min;
        }

        protected void SetMinValue(IQualifiedDouble value)
        {
            this.Min = value;
        }

        /// <summary>
        /// Adds Resolution once per step and writes the result through Min, so only Value reaches
        /// the definition. Example: Value 1.0, Resolution 0.1 and 3 steps give 1.3.
        /// </summary>
        protected IQualifiedDouble IncMin(uint steps)
        {
            IQualifiedDouble value = this.Min;
            value.Value += this.Min.Resolution * steps;
            this.Min = value;

            return GetMinValue();
        }

        /// <summary>
        /// Same as IncMin with subtraction. Example: 1.0 minus 0.1 times 3 gives 0.7.
        /// </summary>
        protected IQualifiedDouble DecMin(uint steps)
        {
            IQualifiedDouble value = this.Min;
            value.Value -= this.Min.Resolution * steps;
            this.Min = value;

            return GetMinValue();
        }

        protected void SetMinScript(string value)
        {
            this.paramIO.LeftBottomScript = value;
        }

        protected string GetMinScript()
        {
            return this.paramIO.LeftBottomScript;
        }

        protected string GetMinUnit()
        {
            // The unit comes from the currently selected datum, so it follows Name. Max reports
            // the same unit.
            return this.paramIO.Datum.Unit.ToString();
        }

        public INumericProxy MinProxy
        {
            get
            {
                // Built once, on first access, with value, script and unit accessors. Its value is
                // the definition's LeftBottom.
                if (minProxy == null)
                {
                    this.minGetValueMethod = new NumericProxy.GetValueMethod(GetMinValue);
                    this.minSetValueMethod = new NumericProxy.SetValueMethod(SetMinValue);
                    this.minSetScriptMethod = new NumericProxy.SetScriptMethod(SetMinScript);
                    this.minGetScriptMethod = new NumericProxy.GetScriptMethod(GetMinScript);
                    this.minUnitMethod = new NumericProxy.GettingUnitMethod(GetMinUnit);

                    minProxy = new NumericProxy(minSetValueMethod, minGetValueMethod, minSetScriptMethod, minGetScriptMethod, null, minUnitMethod);
                }
                return minProxy;
            }
        }

        protected IQualifiedDouble GetMaxValue()
        {
            return this.Max;
        }

        protected void SetMaxValue(IQualifiedDouble value)
        {
            this.Max = value;
        }

        /// <summary>
        /// Mirrors IncMin on RightTop, using the Max resolution.
        /// </summary>
        protected IQualifiedDouble IncMax(uint steps)
        {
            IQualifiedDouble value = this.Max;
            value.Value += this.Max.Resolution * steps;
            this.Max = value;

            return GetMaxValue();
        }

        protected IQualifiedDouble DecMax(uint steps)
        {
            IQualifiedDouble value = this.Max;
            value.Value -= this.Max.Resolution * steps;
            this.Max = value;

            return GetMaxValue();
        }

        protected void SetMaxScript(string value)
        {
            this.paramIO.RightTopScript = value;
        }

        protected string GetMaxScript()
        {
            return this.paramIO.RightTopScript;
        }

        protected string GetMaxUnit()
        {
            return this.paramIO.Datum.Unit.ToString();
        }

        public INumericProxy MaxProxy
        {
            get
            {
                // Built once, on first access, with value, script and unit accessors. Its value is
                // the definition's RightTop.
                if (maxProxy == null)
                {
                    this.maxGetValueMethod = new NumericProxy.GetValueMethod(GetMaxValue);
                    this.maxSetValueMethod = new NumericProxy.SetValueMethod(SetMaxValue);
                    this.maxSetScriptMethod = new NumericProxy.SetScriptMethod(SetMaxScript);
                    this.maxGetScriptMethod = new NumericProxy.GetScriptMethod(GetMaxScript);
                    this.maxUnitMethod = new NumericProxy.GettingUnitMethod(GetMaxUnit);

                    maxProxy = new NumericProxy(maxSetValueMethod, maxGetValueMethod, maxSetScriptMethod, maxGetScriptMethod, null, maxUnitMethod);
                }
                return maxProxy;
            }
        }

        private IDescriptor GetGroupNameLabel(string name)
        {
            // Example: an empty string gives "(None)", while "Group1" stays "Group1".
            return new Descriptor(name.Length == 0 ? EmptyGroupNameLabel : name);
        }

        private string GetGroupNameFromLabel(IDescriptor label)
        {
            // Reverses GetGroupNameLabel. The "(None)" label becomes an empty string, and any
            // other label passes its name through.
            return (label.Name.Equals(EmptyGroupNameLabel)) ? string.Empty : label.Name;
        }
    }
}
