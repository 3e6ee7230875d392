/*
 * Implements one row of an XY graph axis editor as a WinForms user control. The row holds a
 * selection radio button, parameter-name, group and scale combo boxes, min and max numeric text
 * boxes and an auto-scale check box. Assign binds each field's Coordinator to a sub-proxy of an
 * IGraphAxisParamProxy; user edits then flow from the coordinators' ValueChanged events into this
 * class's public change events, sometimes after dependent fields are made to re-assert their
 * values. Focus entering or leaving the five data fields becomes EditMenuChangeRequest calls whose
 * menu state depends on the account state set through SetEditMenu. OnResize splits the row's width
 * among six panels in fixed proportions, and the editor disposes the proxy it holds when it is
 * itself disposed.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Agilent.B1500.Nls.Gui;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.GuiModels.Applications
{
    /// <summary>
    /// 
    /// </summary>
    public class XYGraphParamEditor : ParamEditor, IXYGraphParamEditorUI, IXYGraphParamEditorUIManipulator, IXYGraphParamEditorUIEvent
    {
        /// <summary>
        /// Relative column widths used by OnResize. Each panel gets its basis divided by
        /// totalWidthBasis, here 138+80+92+110+102+40 = 562, of the width to the right of
        /// panel_Name.Left. The first five equal the panels' designer widths, so a row at design
        /// size keeps roughly its designed layout.
        /// </summary>
        private static readonly int nameWidthBasis = 138;
        private static readonly int groupWidthBasis = 80;
        private static readonly int scaleWidthBasis = 92;
        private static readonly int minWidthBasis = 110;
        private static readonly int maxWidthBasis = 102;
        /// <summary>
        /// otherWidthBasis only enters the total. OnResize gives panel_Other whatever width is left
        /// after the other five panels, so it also absorbs their integer-division rounding losses.
        /// </summary>
        private static readonly int otherWidthBasis = 40;
        private static readonly int totalWidthBasis = nameWidthBasis + groupWidthBasis + scaleWidthBasis + minWidthBasis + maxWidthBasis + otherWidthBasis;

        /// <summary>
        /// Backing delegate for EditMenuChangeRequest. changeMenu and SetEditMenu test it for null,
        /// so with no subscriber, menu requests are simply dropped.
        /// </summary>
        private EditMenuChangeRequestEventHandler menuChange;
        /// <summary>
        /// Decides which select-state array the focus handlers send: the engineer value picks
        /// MenuEditVariousBoxSelectOperatorState, any other value picks
        /// MenuEditVariousBoxSelectState. It holds the enum's default value until SetEditMenu is
        /// called.
        /// </summary>
        private MenuStateList.UserAccountState userAccountState;
        /// <summary>
        /// The proxy last given to Assign, owned by this editor: it is disposed when a different
        /// proxy is assigned and in Dispose. IsGroupNone and the auto-scale handler dereference it.
        /// </summary>
        private IGraphAxisParamProxy proxy;

        #region Constructor and Destructor
        /// <summary>
        /// 
        /// </summary>
        public XYGraphParamEditor()
        {
            this.proxy = null;

            // InitializeComponent must run first, because every subscription below and the
            // recursive focus hookup dereference the controls it creates.
            this.InitializeComponent();

            // Event that user clicked the item:
            this.radioButton_Selected.Click += new EventHandler(this.radioButton_Selected_Click);
            // Value changes of the five data fields come from their Coordinator objects. The check
            // box has no coordinator and reports through its own CheckedChanged.
            this.comboBox_Name.Coordinator.ValueChanged += new EventHandler(this.comboBox_Name_ValueChanged);
            this.comboBox_Group.Coordinator.ValueChanged += new EventHandler(this.comboBox_Group_ValueChanged);
            this.comboBox_Scale.Coordinator.ValueChanged += new EventHandler(this.comboBox_Scale_ValueChanged);
            this.textBox_Min.Coordinator.ValueChanged += new EventHandler(this.textBox_Min_ValueChanged);
            this.textBox_Max.Coordinator.ValueChanged += new EventHandler(this.textBox_Max_ValueChanged);
            this.checkBox_AutoScale.CheckedChanged += new EventHandler(this.checkBox_AutoScale_CheckedChanged);

            // Event that user clicked  the item:
            this.comboBox_Name.Enter += new EventHandler(this.editor_Click);
            this.comboBox_Group.Enter += new EventHandler(this.editor_Click);
            this.comboBox_Scale.Enter += new EventHandler(this.editor_Click);
            this.textBox_Min.Enter += new EventHandler(this.editor_Click);
            this.textBox_Max.Enter += new EventHandler(this.editor_Click);
            this.checkBox_AutoScale.Enter += new EventHandler(this.editor_Click);

            // Each private event starts with the empty static Fallback handler, so its invocation
            // list is never null and the On... raisers can invoke it without a null check.
            // Fallback is private, so outside code cannot remove it through the public remove
            // accessors.
            nameValueChanged += Fallback;
            groupValueChanged += Fallback;
            scaleValueChanged += Fallback;
            minValueChanged += Fallback;
            maxValueChanged += Fallback;
            autoScaleCheckedChanged += Fallback;

            // Hooked last so the recursive walk sees every control InitializeComponent added.
            // Controls added to the tree afterwards are not hooked.
            this.setFocusCallbacks(this);
        }
        #endregion
        #region .NET component designer, Dispose()
        private System.Windows.Forms.RadioButton radioButton_Selected;
        private ComboBoxDescriptorField comboBox_Name;
        private ComboBoxDescriptorField comboBox_Group;
        private ComboBoxDescriptorField comboBox_Scale;
        private TextBoxNumericField textBox_Min;
        private TextBoxNumericField textBox_Max;
        private System.Windows.Forms.Panel panel_Name;
        private System.Windows.Forms.Panel panel_Group;
        private System.Windows.Forms.Panel panel_Scale;
        private System.Windows.Forms.Panel panel_Min;
        private System.Windows.Forms.Panel panel_Max;
        private System.Windows.Forms.Panel panel_Other;
        private System.Windows.Forms.CheckBox checkBox_AutoScale;
        /// <summary>
        /// .NET Implementation
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// .NET Implementation
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The proxy passed to Assign is owned by this editor and is disposed here together
            // with the designer components.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
                if (this.proxy != null)
                {
                    this.proxy.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

    #region Public
        /// <summary>
        /// Filter.
        /// Register/Unregister this event by the action of User inputting.
        /// </summary>
        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
        {
            // Explicit accessors store subscribers in menuChange. changeMenu invokes it with a
            // state array and the field that gained or lost focus.
            add
            {
                this.menuChange += value;
            }
            remove
            {
                this.menuChange -= value;
            }
        }

        #region IParamEditorUI's { Selected, AxisName, ParamName, GroupName, ScaleType, Min, Max, AutoScale, GroupNameEnabled, IsGroupNone }
    #region IParamEditorUI members
        /// <summary>
        /// 
        /// </summary>
        public override bool Selected
        {
            get
            {
                // Selection state lives only in the radio button's Checked value; nothing else is
                // stored.
                return this.radioButton_Selected.Checked;
            }
            set
            {
                this.radioButton_Selected.Checked = value;
            }
        }


    #region IXYGraphParamEditorUI members

        // IXYGraphParamEditorUI { AxisName, ParamName, GroupName, ScaleType, Min, Max, AutoScale, GroupNameEnabled, IsGroupNone }

        /// <summary>
        /// 
        /// </summary>
        public string AxisName
        {
            get
            {
                // Returns the decorated label, not the plain name. After AxisName = "X" this
                // yields "   X :", so a value does not round-trip through set and get.
                return this.radioButton_Selected.Text;
            }
            set
            {
                // A null name is ignored, and the previous label stays; initially that is "   Y :"
                // from the designer.
                if (value != null)
                {
                    this.radioButton_Selected.Text = "   " + value + " :";
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public string ParamName
        {
            get
            {
                // Reads the combo box text directly. The setter below, like the other string
                // setters, ignores null so the field keeps its previous text.
                return this.comboBox_Name.Text;
            }
            set
            {
                if (value != null)
                {
                    this.comboBox_Name.Text = value;
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public string GroupName
        {
            get
            {
                return this.comboBox_Group.Text;
            }
            set
            {
                if (value != null)
                {
                    this.comboBox_Group.Text = value;
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public string ScaleType
        {
            get
            {
                return this.comboBox_Scale.Text;
            }
            set
            {
                if (value != null)
                {
                    this.comboBox_Scale.Text = value;
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public string Min
        {
            get
            {
                return this.textBox_Min.Text;
            }
            set
            {
                if (value != null)
                {
                    this.textBox_Min.Text = value;
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public string Max
        {
            get
            {
                return this.textBox_Max.Text;
            }
            set
            {
                if (value != null)
                {
                    this.textBox_Max.Text = value;
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool AutoScale
        {
            get
            {
                return this.checkBox_AutoScale.Checked;
            }
            set
            {
                // Assigning a different value raises CheckedChanged. That runs the handler
                // installed by Assign, which also updates the proxy and the Min/Max enabled state.
                this.checkBox_AutoScale.Checked = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool GroupNameEnabled
        {
            get
            {
                return this.comboBox_Group.Enabled;
            }
            set
            {
                // Only toggles whether the group combo box accepts input; its value and proxy are
                // unchanged.
                this.comboBox_Group.Enabled = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool IsGroupNone
        {
            get
            {
                // Needs a proxy from Assign. Before that, or after Assign(null), this.proxy is
                // null and this line throws.
                IDescriptorSet descriptorSet = this.proxy.GroupNameProxy.GetCandidates();
                // The group counts as none when there are no candidates, or when the group field's
                // current proxy value equals the first candidate. Example: with candidates {A, B,
                // C}, value A gives true and value B gives false. An empty set gives true without
                // reading the value. After Assign, the coordinator's proxy is the same
                // GroupNameProxy the candidates come from.
                return ((0 >= descriptorSet.Count)
                    ||
                    (descriptorSet[0].Equals(this.comboBox_Group.Coordinator.Proxy.GetValue()))
                    );
            }
        }
    #endregion IXYGraphParamEditorUI members

    #endregion IParamEditorUI's { Selected, AxisName, ParamName, GroupName, ScaleType, Min, Max, AutoScale, GroupNameEnabled, IsGroupNone }
    #region IParamEditorUIEvent's { NameValueChanged, GroupValueChanged, ScaleValueChanged, MinValueChanged, MaxValueChanged, AutoScaleCheckedChanged }
        /// <summary>
        /// 
        /// </summary>
        public event ParamEditEventHandler NameValueChanged
        {
            // The public accessors forward to the private event below, which also holds the
            // Fallback handler. The other five change events follow the same pattern.
            add
            {
                this.nameValueChanged += value;
            }
            remove
            {
                this.nameValueChanged -= value;
            }
        }
        private event ParamEditEventHandler nameValueChanged;

        /// <summary>
        /// 
        /// </summary>
        public event ParamEditEventHandler GroupValueChanged
        {
            add
            {
                this.groupValueChanged += value;
            }
            remove
            {
                this.groupValueChanged -= value;
            }
        }
        private event ParamEditEventHandler groupValueChanged;

        /// <summary>
        /// 
        /// </summary>
        public event ParamEditEventHandler ScaleValueChanged
        {
            add
            {
                this.scaleValueChanged += value;
            }
            remove
            {
                this.scaleValueChanged -= value;
            }
        }
        private event ParamEditEventHandler scaleValueChanged;

        /// <summary>
        /// 
        /// </summary>
        public event ParamEditEventHandler MinValueChanged
        {
            add
            {
                this.minValueChanged += value;
            }
            remove
            {
                this.minValueChanged -= value;
            }
        }
        private event ParamEditEventHandler minValueChanged;

        /// <summary>
        /// Notify if the valus was changed.
        /// </summary>
        public event ParamEditEventHandler MaxValueChanged
        {
            add
            {
                this.maxValueChanged += value;
            }
            remove
            {
                this.maxValueChanged -= value;
            }
        }
        private event ParamEditEventHandler maxValueChanged;

        /// <summary>
        /// Notify if the valus was changed.
        /// </summary>
        public event ParamEditEventHandler AutoScaleCheckedChanged
        {
            add
            {
                this.autoScaleCheckedChanged += value;
            }
            remove
            {
                this.autoScaleCheckedChanged -= value;
            }
        }
        private event ParamEditEventHandler autoScaleCheckedChanged;
        /// <summary>
        /// The auto-scale delegate currently attached by Assign. It is kept so the next Assign can
        /// detach exactly this instance before attaching a new one; without it, each reassignment
        /// would stack another handler.
        /// </summary>
        private ParamEditEventHandler autoScaleHandler;
    #endregion IParamEditorUIEvent members

    #region internally used Event's for the Interface's { NameValueChanged, GroupValueChanged, ScaleValueChanged, MinValueChanged, MaxValueChanged, AutoScaleCheckedChanged }
        /// <summary>
        /// 
        /// </summary>
        protected void OnNameValueChanged()
        {
            // No null check is needed because the constructor subscribed Fallback. Each raiser
            // passes this editor both as sender and inside ParamEditEventArgs.
            this.nameValueChanged(this, new ParamEditEventArgs(this));
        }

        /// <summary>
        /// 
        /// </summary>
        protected void OnGroupValueChanged()
        {
            this.groupValueChanged(this, new ParamEditEventArgs(this));
        }

        /// <summary>
        /// 
        /// </summary>
        protected void OnScaleValueChanged()
        {
            this.scaleValueChanged(this, new ParamEditEventArgs(this));
        }

        /// <summary>
        /// 
        /// </summary>
        protected void OnMinValueChanged()
        {
            this.minValueChanged(this, new ParamEditEventArgs(this));
        }

        /// <summary>
        /// 
        /// </summary>
        protected void OnMaxValueChanged()
        {
            this.maxValueChanged(this, new ParamEditEventArgs(this));
        }

        /// <summary>
        /// 
        /// </summary>
        protected void OnAutoScaleCheckedChanged()
        {
            // Besides outside subscribers, this also runs the handler installed by Assign, which
            // pushes the checked state into proxy.RunTimeAutoScale.
            this.autoScaleCheckedChanged(this, new ParamEditEventArgs(this));
        }

    #endregion internally used Event's for the Interface's { NameValueChanged, GroupValueChanged, ScaleValueChanged, MinValueChanged, MaxValueChanged, AutoScaleCheckedChanged }
    #endregion IParamEditorUI's { Selected, AxisName, ParamName, GroupName, ScaleType, Min, Max, AutoScale, GroupNameEnabled, IsGroupNone }

        #region IParamEditorUIManipulator's { Assign(), SetItemizer(), SetMessenger(), SetKeypad(), RefreshGroupedAxisScale() }
            #region IParamEditorUIManipulator members
            /// <summary>
            /// 
            /// </summary>
            /// <param name="proxy"></param>
            public void Assign(IGraphAxisParamProxy proxy)
            {
                // The previous proxy is disposed only if a different object is passed, so
                // re-assigning the same proxy keeps it alive. Passing null still disposes the old
                // one.
                if (this.proxy != null && !Object.ReferenceEquals(this.proxy, proxy))
                {
                    this.proxy.Dispose();
                }
                // Detaches the handler from the previous Assign. On the first call the field is
                // null, and removing null changes nothing.
                autoScaleCheckedChanged -= this.autoScaleHandler;
                // Assigns and tests in one step. With null, no coordinator is rebound and the
                // auto-scale handler stays detached.
                if ((this.proxy = proxy) != null)
                {
                    // Each field's coordinator is bound to its matching sub-proxy. The auto-scale
                    // check box has no coordinator and is synchronized by the handler below
                    // instead.
                    this.comboBox_Name.Coordinator.Proxy = this.proxy.NameProxy;
                    this.comboBox_Group.Coordinator.Proxy = this.proxy.GroupNameProxy;
                    this.comboBox_Scale.Coordinator.Proxy = this.proxy.ScaleTypeProxy;
                    this.textBox_Min.Coordinator.Proxy = this.proxy.MinProxy;
                    this.textBox_Max.Coordinator.Proxy = this.proxy.MaxProxy;

                    // The handler reads this.proxy when it runs, not when it is created. The
                    // sender test holds because OnAutoScaleCheckedChanged passes this editor. A
                    // checked box disables Min and Max; an unchecked box enables them.
                    autoScaleCheckedChanged += this.autoScaleHandler = delegate(Object sender, ParamEditEventArgs e) {
                        XYGraphParamEditor editor = sender as XYGraphParamEditor;
                        if (editor != null)
                        {
                            Boolean newValue = editor.checkBox_AutoScale.Checked;
                            this.proxy.RunTimeAutoScale = newValue;
                            editor.textBox_Min.Enabled = !newValue;
                            editor.textBox_Max.Enabled = !newValue;
                        }
                    };
                    // This runs after the handler is attached, so that when the proxy's value
                    // differs from the box the resulting CheckedChanged flows through it. CheckBox
                    // raises CheckedChanged only on an actual change, so an equal value triggers
                    // nothing.
                    this.checkBox_AutoScale.Checked = this.proxy.RunTimeAutoScale;
                }
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="argItemizer"></param>
            public void SetItemizer(IItemizer argItemizer)
            {
                // Passes the same itemizer to all five coordinators; the check box has no
                // coordinator and is left out.
                this.comboBox_Name.Coordinator.Itemizer = argItemizer;
                this.comboBox_Group.Coordinator.Itemizer = argItemizer;
                this.comboBox_Scale.Coordinator.Itemizer = argItemizer;
                this.textBox_Min.Coordinator.Itemizer = argItemizer;
                this.textBox_Max.Coordinator.Itemizer = argItemizer;
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="argMessenger"></param>
            public void SetMessenger(IMessenger argMessenger)
            {
                // Same distribution as SetItemizer, for the messenger.
                this.comboBox_Name.Coordinator.Messenger = argMessenger;
                this.comboBox_Group.Coordinator.Messenger = argMessenger;
                this.comboBox_Scale.Coordinator.Messenger = argMessenger;
                this.textBox_Min.Coordinator.Messenger = argMessenger;
                this.textBox_Max.Coordinator.Messenger = argMessenger;
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="argKeypad"></param>
            public void SetKeypad(NumericKeyPad argKeypad)
            {
                // Only the two numeric fields take the keypad; the combo boxes get no SetKeypad
                // call here.
                this.textBox_Min.Coordinator.SetKeypad(argKeypad);
                this.textBox_Max.Coordinator.SetKeypad(argKeypad);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="source"></param>
            public void RefreshGroupedAxisScale(XYGraphParamEditor source)
            {
                // A null source is rejected before GroupName is compared.
                if (source == null)
                {
                    throw new ArgumentNullException();
                }
                // Compares the display texts of the two group combo boxes with ordinal,
                // case-sensitive string equality. A source in another group leaves this row
                // untouched, and passing this editor itself always matches.
                if (this.GroupName.Equals(source.GroupName))
                {
                    // Asks the scale, min and max proxies to assert a value change, the same
                    // sequence comboBox_Group_ValueChanged performs. A proxy that does not
                    // implement the manipulator interface is skipped.
                    IDescriptorProxyManip scaleTypeProxy = this.comboBox_Scale.Coordinator.Proxy as IDescriptorProxyManip;
                    if (scaleTypeProxy != null)
                    {
                        scaleTypeProxy.AssertValueChange();
                    }
                    INumericProxyManip minLimitProxy = this.textBox_Min.Coordinator.Proxy as INumericProxyManip;
                    if (minLimitProxy != null)
                    {
                        minLimitProxy.AssertValueChange();
                    }
                    INumericProxyManip maxLimitProxy = this.textBox_Max.Coordinator.Proxy as INumericProxyManip;
                    if (maxLimitProxy != null)
                    {
                        maxLimitProxy.AssertValueChange();
                    }
                }
            }
            /// <summary>
            /// 
            /// </summary>
            /// <value></value>
            public int NamePanelLeftPosition
            {
                get
                {
                    // These Left values are the ones OnResize computed most recently. If it has
                    // not run, they are the designer positions: name 70, group 208, scale 288, min
                    // 380, max 490, other 598.
                    return this.panel_Name.Left;
                }
            }
            /// <summary>
            /// 
            /// </summary>
            /// <value></value>
            public int GroupPanelLeftPosition
            {
                get
                {
                    return this.panel_Group.Left;
                }
            }
            /// <summary>
            /// 
            /// </summary>
            /// <value></value>
            public int ScalePanelLeftPosition
            {
                get
                {
                    return this.panel_Scale.Left;
                }
            }
            /// <summary>
            /// 
            /// </summary>
            /// <value></value>
            public int MinPanelLeftPosition
            {
                get
                {
                    return this.panel_Min.Left;
                }
            }
            /// <summary>
            /// 
            /// </summary>
            /// <value></value>
            public int MaxPanelLeftPosition
            {
                get
                {
                    return this.panel_Max.Left;
                }
            }
                /// <summary>
                /// 
                /// </summary>
                /// <value></value>
                public int OtherPanelLeftPosition
                {
                    get
                    {
                        return this.panel_Other.Left;
                    }
                }
            #endregion IParamEditorUIManipulator members
        #endregion IParamEditorUIManipulator's { Assign(), SetItemizer(), SetMessenger(), SetKeypad(), RefreshGroupedAxisScale() }

#endregion Public


#region Private
    #region Event listeners
        /// <summary>
        /// Override Control.OnResize().
        /// </summary>
        /// <param name="e"></param>
        protected override void OnResize(EventArgs e)
        {
            // Base handling runs first, so Resize subscribers still fire even when the guard below
            // returns early.
            base.OnResize(e);

            // guard.
            if (this.radioButton_Selected == null ||
                this.panel_Name == null || this.panel_Group == null || this.panel_Scale == null ||
                this.panel_Max == null || this.panel_Min == null || this.panel_Other == null)
            {
                // Returns without layout while the radio button or any panel is still unassigned,
                // which is the case if a resize arrives before InitializeComponent has created
                // them.
                return;
            }

            // width occupied by each panel... 
            int totalWidth = this.Width - this.panel_Name.Left;

            // Integer division truncates. At the designer width 644 with panel_Name.Left 70,
            // totalWidth is 574 and the name panel gets 574*138/562 = 140 pixels. panel_Name.Left
            // itself never moves, so the radio button's column keeps its designer width.
            this.panel_Name.Width = totalWidth * nameWidthBasis / totalWidthBasis;

            // Each panel starts where the previous one ends. Continuing the example: group is 81
            // wide at 210, scale 93 at 291, min 112 at 384, and max 104 at 496.
            this.panel_Group.Left = this.panel_Name.Right;
            this.panel_Group.Width = totalWidth * groupWidthBasis / totalWidthBasis;

            this.panel_Scale.Left = this.panel_Group.Right;
            this.panel_Scale.Width = totalWidth * scaleWidthBasis / totalWidthBasis;

            this.panel_Min.Left = this.panel_Scale.Right;
            this.panel_Min.Width = totalWidth * minWidthBasis / totalWidthBasis;

            this.panel_Max.Left = this.panel_Min.Right;
            this.panel_Max.Width = totalWidth * maxWidthBasis / totalWidthBasis;

            this.panel_Other.Left = this.panel_Max.Right;
            // The last panel takes the remainder, 644 - 600 = 44 in the example, so the row ends
            // exactly at the control's right edge despite rounding. The fields inside are anchored
            // left and right, so they stretch with their panels.
            this.panel_Other.Width = this.Width - this.panel_Other.Left;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_Selected_Click(Object sender, EventArgs e)
        {
            // Reports the selection through the inherited OnItemClicked, with this editor in the
            // event arguments.
            this.OnItemClicked(new ParamEditEventArgs(this));
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void editor_Click(Object sender, EventArgs e)
        {
            // Wired to Enter of all six input controls in the constructor, so tabbing into a field
            // counts the same as clicking the radio button.
            this.OnItemClicked(new ParamEditEventArgs(this));
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Name_ValueChanged(Object sender, EventArgs e)
        {
            // Raises NameValueChanged first and only then makes Min and Max re-assert their
            // values. comboBox_Group_ValueChanged uses the opposite order.
            this.OnNameValueChanged();
            // A proxy that does not implement INumericProxyManip, or a missing one, fails the is
            // test and is skipped.
            if (this.textBox_Min.Coordinator.Proxy is INumericProxyManip)
            {
                (this.textBox_Min.Coordinator.Proxy as INumericProxyManip).AssertValueChange();
            }
            if (this.textBox_Max.Coordinator.Proxy is INumericProxyManip)
            {
                (this.textBox_Max.Coordinator.Proxy as INumericProxyManip).AssertValueChange();
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Group_ValueChanged(Object sender, EventArgs e)
        {
            // Scale, Min and Max are re-asserted before GroupValueChanged is raised, so those
            // assertions finish before its subscribers run.
            IDescriptorProxyManip scaleTypeProxy = this.comboBox_Scale.Coordinator.Proxy as IDescriptorProxyManip;
            if (scaleTypeProxy != null)
            {
                scaleTypeProxy.AssertValueChange();
            }
            INumericProxyManip minLimitProxy = this.textBox_Min.Coordinator.Proxy as INumericProxyManip;
            if (minLimitProxy != null)
            {
                minLimitProxy.AssertValueChange();
            }
            INumericProxyManip maxLimitProxy = this.textBox_Max.Coordinator.Proxy as INumericProxyManip;
            if (maxLimitProxy != null)
            {
                maxLimitProxy.AssertValueChange();
            }

            this.OnGroupValueChanged();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Scale_ValueChanged(Object sender, EventArgs e)
        {
            // Forwards the coordinator's notification as ScaleValueChanged with this editor as
            // payload; the Min and Max listeners below do the same for their events.
            this.OnScaleValueChanged();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_Min_ValueChanged(Object sender, EventArgs e)
        {
            this.OnMinValueChanged();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_Max_ValueChanged(Object sender, EventArgs e)
        {
            this.OnMaxValueChanged();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_AutoScale_CheckedChanged(Object sender, EventArgs e)
        {
            // Hangs on the check box's own CheckedChanged, so it fires for user clicks and for
            // programmatic changes through AutoScale or Assign alike.
            this.OnAutoScaleCheckedChanged();
        }
    #endregion Event listeners

    #region GotFocus and LostFocus
        /// <summary>
        /// Source of the state arrays passed to menuChange; each editor creates its own instance.
        /// </summary>
        private MenuStateList stateList = new MenuStateList();

        #region Setting up callbacks
        /// <summary>
        /// GotFocus/LostFocusイベントをフックする
        /// </summary>
        /// <param name="parent"></param>
        private void setFocusCallbacks( Control parent )
        {
            // Walks the whole control tree depth first, so panels, the radio button and the check
            // box are hooked along with the five fields. A field inside a panel gets its own hook
            // and the panel gets one too. gotFocus and lostFocus ignore everything but the five
            // fields.
            foreach( Control control in parent.Controls ){
                if( control.Controls != null ){
                    setFocusCallbacks( control );
                }
                control.Enter += new EventHandler( this.gotFocus );
                control.Leave += new EventHandler( this.lostFocus );
            }
        }
        #endregion

        /// <summary>
        /// GotFocusイベント時に呼び出される
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gotFocus( Object sender, EventArgs e )
        {
            // 各メンバーのGotFocusをキャッチした時、処理を行う
            if( sender is ComboBoxDescriptorField ){
                // Fields are matched by their Name strings, which InitializeComponent sets. These
                // must stay distinct, or one focus event could satisfy several of the blocks
                // below.
                ComboBoxDescriptorField tempField = ( ComboBoxDescriptorField )sender;
                if( comboBox_Name.Name.Equals( tempField.Name ) ){
                    // Engineer accounts get MenuEditVariousBoxSelectOperatorState and all others
                    // MenuEditVariousBoxSelectState; the same choice repeats for each field below.
                    if( this.userAccountState == MenuStateList.UserAccountState.UserAccountEngineer ){
                        changeMenu( this.stateList.MenuEditVariousBoxSelectOperatorState, this.comboBox_Name );
                    } else {
                        changeMenu( this.stateList.MenuEditVariousBoxSelectState, this.comboBox_Name );
                    }
                }
                if( comboBox_Group.Name.Equals( tempField.Name ) ){
                    if( this.userAccountState == MenuStateList.UserAccountState.UserAccountEngineer ){
                        changeMenu( this.stateList.MenuEditVariousBoxSelectOperatorState, this.comboBox_Group );
                    } else {
                        changeMenu( this.stateList.MenuEditVariousBoxSelectState, this.comboBox_Group );
                    }
                }
                if( comboBox_Scale.Name.Equals( tempField.Name ) ){
                    if( this.userAccountState == MenuStateList.UserAccountState.UserAccountEngineer ){
                        changeMenu( this.stateList.MenuEditVariousBoxSelectOperatorState, this.comboBox_Scale );
                    } else {
                        changeMenu( this.stateList.MenuEditVariousBoxSelectState, this.comboBox_Scale );
                    }
                }
            }
            // The numeric fields are handled like the combo boxes. The auto-scale check box is
            // neither type, so focusing it requests no menu change.
            if( sender is TextBoxNumericField ){
                TextBoxNumericField tempField = ( TextBoxNumericField )sender;
                if( textBox_Min.Name.Equals( tempField.Name ) ){
                    if( this.userAccountState == MenuStateList.UserAccountState.UserAccountEngineer ){
                        changeMenu( this.stateList.MenuEditVariousBoxSelectOperatorState, this.textBox_Min );
                    } else {
                        changeMenu( this.stateList.MenuEditVariousBoxSelectState, this.textBox_Min );
                    }
                }
                if( textBox_Max.Name.Equals( tempField.Name ) ){
                    if( this.userAccountState == MenuStateList.UserAccountState.UserAccountEngineer ){
                        changeMenu( this.stateList.MenuEditVariousBoxSelectOperatorState, this.textBox_Max );
                    } else {
                        changeMenu( this.stateList.MenuEditVariousBoxSelectState, this.textBox_Max );
                    }
                }
            }
        }

        /// <summary>
        /// LostFocusイベント時に呼び出される
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lostFocus( Object sender, EventArgs e ){

            // 各メンバーのLostFocusをキャッチした時、処理を行う
            if( sender is ComboBoxDescriptorField ){
                // Leaving any of the five fields requests MenuEditInitState, regardless of account
                // state.
                ComboBoxDescriptorField tempField = ( ComboBoxDescriptorField )sender;
                if( comboBox_Name.Name.Equals( tempField.Name ) ){
                    changeMenu( this.stateList.MenuEditInitState, this.comboBox_Name );
                }
                if( comboBox_Group.Name.Equals( tempField.Name ) ){
                    changeMenu( this.stateList.MenuEditInitState, this.comboBox_Group );
                }
                if( comboBox_Scale.Name.Equals( tempField.Name ) ){
                    changeMenu( this.stateList.MenuEditInitState, this.comboBox_Scale );
                }
            }
            if( sender is TextBoxNumericField ){
                TextBoxNumericField tempField = ( TextBoxNumericField )sender;
                if( textBox_Min.Name.Equals( tempField.Name ) ){
                    changeMenu( this.stateList.MenuEditInitState, this.textBox_Min );
                }
                if( textBox_Max.Name.Equals( tempField.Name ) ){
                    changeMenu( this.stateList.MenuEditInitState, this.textBox_Max );
                }
            }
        }

        /// <summary>
        /// XYGraphParamEditorコントロール自体のGotFocusイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void XYGraphParamEditor_Enter( Object sender, EventArgs e ){
            // Runs when focus enters the editor as a whole and re-sends the select state for
            // whichever field is focused at that moment. If none is focused, nothing is sent.
            if( this.userAccountState == MenuStateList.UserAccountState.UserAccountEngineer ){
                if( comboBox_Name.Focused ){
                    changeMenu( this.stateList.MenuEditVariousBoxSelectOperatorState, this.comboBox_Name );
                }
                if( comboBox_Group.Focused ){
                    changeMenu( this.stateList.MenuEditVariousBoxSelectOperatorState, this.comboBox_Group );
                }
                if( comboBox_Scale.Focused ){
                    changeMenu( this.stateList.MenuEditVariousBoxSelectOperatorState, this.comboBox_Scale );
                }
                if( textBox_Min.Focused ){
                    changeMenu( this.stateList.MenuEditVariousBoxSelectOperatorState, this.textBox_Min );
                }
                if( textBox_Max.Focused ){
                    changeMenu( this.stateList.MenuEditVariousBoxSelectOperatorState, this.textBox_Max );
                }
            }else{
                if( comboBox_Name.Focused ){
                    changeMenu( this.stateList.MenuEditVariousBoxSelectState, this.comboBox_Name );
                }
                if( comboBox_Group.Focused ){
                    changeMenu( this.stateList.MenuEditVariousBoxSelectState, this.comboBox_Group );
                }
                if( comboBox_Scale.Focused ){
                    changeMenu( this.stateList.MenuEditVariousBoxSelectState, this.comboBox_Scale );
                }
                if( textBox_Min.Focused ){
                    changeMenu( this.stateList.MenuEditVariousBoxSelectState, this.textBox_Min );
                }
                if( textBox_Max.Focused ){
                    changeMenu( this.stateList.MenuEditVariousBoxSelectState, this.textBox_Max );
                }
            }
        }

        /// <summary>
        /// XYGraphParamEditorコントロール自体のLostFocusイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void XYGraphParamEditor_Leave( Object sender, EventArgs e ){

            // Sends MenuEditInitState for a field that still reports focus when the editor is
            // left.
            if( comboBox_Name.Focused ){
                changeMenu( this.stateList.MenuEditInitState, this.comboBox_Name );
            }
            if( comboBox_Group.Focused ){
                changeMenu( this.stateList.MenuEditInitState, this.comboBox_Group );
            }
            if( comboBox_Scale.Focused ){
                changeMenu( this.stateList.MenuEditInitState, this.comboBox_Scale );
            }
            if( textBox_Min.Focused ){
                changeMenu( this.stateList.MenuEditInitState, this.textBox_Min );
            }
            if( textBox_Max.Focused ){
                changeMenu( this.stateList.MenuEditInitState, this.textBox_Max );
            }
        }
        
        /// <summary>
        /// 
        /// </summary>
        /// <param name="list"></param>
        /// <param name="menu"></param>
        private void changeMenu( int[] list, IEditMenu menu )
        {
            // The null test is needed here, unlike in the On... raisers, because menuChange has no
            // Fallback subscriber.
            if( this.menuChange != null ){
                this.menuChange( list, menu );
            }
        }
    #endregion GotFocus and LostFocus

    #region MenuState
        /// <summary>
        /// 
        /// </summary>
        /// <param name="userState"></param>
        public void SetEditMenu( MenuStateList.UserAccountState userState )
        {
            // The state is stored even when nobody subscribes to EditMenuChangeRequest, so later
            // focus events still use it.
            this.userAccountState = userState;

            if( this.menuChange != null ){
                // For an engineer, the operator state is sent for the name combo box whether or
                // not it has focus. For any other account only a focused field produces a request,
                // so with nothing focused no call is made.
                if( userAccountState == MenuStateList.UserAccountState.UserAccountEngineer ){
                    changeMenu( stateList.MenuEditVariousBoxSelectOperatorState, comboBox_Name );
                } else {
                    if( this.comboBox_Name.Focused ){
                        changeMenu( this.stateList.MenuEditVariousBoxSelectState, this.comboBox_Name );
                    }
                    if( this.comboBox_Group.Focused ){
                        changeMenu( this.stateList.MenuEditVariousBoxSelectState, this.comboBox_Group );
                    }
                    if( this.comboBox_Scale.Focused ){
                        changeMenu( this.stateList.MenuEditVariousBoxSelectState, this.comboBox_Scale );
                    }
                    if( this.textBox_Min.Focused ){
                        changeMenu( this.stateList.MenuEditVariousBoxSelectState, this.textBox_Min );
                    }
                    if( this.textBox_Max.Focused ){
                        changeMenu( this.stateList.MenuEditVariousBoxSelectState, this.textBox_Max );
                    }
                }
            }
        }
    #endregion MenuState
#endregion Private

// Generated by the designer.
#region .NET component designer
    private void InitializeComponent()
    {
        this.radioButton_Selected = new System.Windows.Forms.RadioButton();
        this.comboBox_Name = new Agilent.B1500.GuiModels.Applications.ComboBoxDescriptorField();
        this.comboBox_Scale = new Agilent.B1500.GuiModels.Applications.ComboBoxDescriptorField();
        this.textBox_Min = new Agilent.B1500.GuiModels.Applications.TextBoxNumericField();
        this.textBox_Max = new Agilent.B1500.GuiModels.Applications.TextBoxNumericField();
        this.panel_Name = new System.Windows.Forms.Panel();
        this.panel_Scale = new System.Windows.Forms.Panel();
        this.panel_Min = new System.Windows.Forms.Panel();
        this.panel_Max = new System.Windows.Forms.Panel();
        this.panel_Group = new System.Windows.Forms.Panel();
        this.comboBox_Group = new Agilent.B1500.GuiModels.Applications.ComboBoxDescriptorField();
        this.panel_Other = new System.Windows.Forms.Panel();
        this.checkBox_AutoScale = new System.Windows.Forms.CheckBox();
        this.panel_Name.SuspendLayout();
        this.panel_Scale.SuspendLayout();
        this.panel_Min.SuspendLayout();
        this.panel_Max.SuspendLayout();
        this.panel_Group.SuspendLayout();
        this.panel_Other.SuspendLayout();
        this.SuspendLayout();
        // 
        // radioButton_Selected
        // 
        this.radioButton_Selected.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
        this.radioButton_Selected.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.radioButton_Selected.Location = new System.Drawing.Point(4, 4);
        this.radioButton_Selected.Name = "radioButton_Selected";
        this.radioButton_Selected.Size = new System.Drawing.Size(68, 23);
        this.radioButton_Selected.TabIndex = 0;
        this.radioButton_Selected.Text = "   Y :";
        // 
        // comboBox_Name
        // 
        this.comboBox_Name.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
        this.comboBox_Name.DrawMode = System.Windows.Forms.DrawMode.Normal;
        this.comboBox_Name.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.comboBox_Name.Items = new Object[0];
        this.comboBox_Name.Location = new System.Drawing.Point(0, 0);
        this.comboBox_Name.Name = "comboBox_Name";
        this.comboBox_Name.SelectedIndex = -1;
        this.comboBox_Name.SelectionLength = 0;
        this.comboBox_Name.SelectionOnly = false;
        this.comboBox_Name.SelectionStart = 0;
        this.comboBox_Name.Size = new System.Drawing.Size(130, 26);
        this.comboBox_Name.TabIndex = 1;
        // 
        // comboBox_Scale
        // 
        this.comboBox_Scale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
        this.comboBox_Scale.DrawMode = System.Windows.Forms.DrawMode.Normal;
        this.comboBox_Scale.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.comboBox_Scale.Items = new Object[0];
        this.comboBox_Scale.Location = new System.Drawing.Point(0, 0);
        this.comboBox_Scale.Name = "comboBox_Scale";
        this.comboBox_Scale.SelectedIndex = -1;
        this.comboBox_Scale.SelectionLength = 0;
        this.comboBox_Scale.SelectionOnly = false;
        this.comboBox_Scale.SelectionStart = 0;
        this.comboBox_Scale.Size = new System.Drawing.Size(84, 26);
        this.comboBox_Scale.TabIndex = 1;
        // 
        // textBox_Min
        // 
        this.textBox_Min.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
        this.textBox_Min.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.textBox_Min.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.textBox_Min.Location = new System.Drawing.Point(0, 0);
        this.textBox_Min.Name = "textBox_Min";
        this.textBox_Min.PasswordChar = '\0';
        this.textBox_Min.ReadOnly = false;
        this.textBox_Min.Size = new System.Drawing.Size(102, 26);
        this.textBox_Min.TabIndex = 1;
        this.textBox_Min.ToggledNumericKeyPadButton = false;
        // 
        // textBox_Max
        // 
        this.textBox_Max.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
        this.textBox_Max.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.textBox_Max.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.textBox_Max.Location = new System.Drawing.Point(0, 0);
        this.textBox_Max.Name = "textBox_Max";
        this.textBox_Max.PasswordChar = '\0';
        this.textBox_Max.ReadOnly = false;
        this.textBox_Max.Size = new System.Drawing.Size(102, 26);
        this.textBox_Max.TabIndex = 1;
        this.textBox_Max.ToggledNumericKeyPadButton = false;
        // 
        // panel_Name
        // 
        this.panel_Name.Controls.Add(this.comboBox_Name);
        this.panel_Name.Location = new System.Drawing.Point(70, 4);
        this.panel_Name.Name = "panel_Name";
        this.panel_Name.Size = new System.Drawing.Size(138, 26);
        this.panel_Name.TabIndex = 5;
        // 
        // panel_Scale
        // 
        this.panel_Scale.Controls.Add(this.comboBox_Scale);
        this.panel_Scale.Location = new System.Drawing.Point(288, 4);
        this.panel_Scale.Name = "panel_Scale";
        this.panel_Scale.Size = new System.Drawing.Size(92, 26);
        this.panel_Scale.TabIndex = 7;
        // 
        // panel_Min
        // 
        this.panel_Min.Controls.Add(this.textBox_Min);
        this.panel_Min.Location = new System.Drawing.Point(380, 4);
        this.panel_Min.Name = "panel_Min";
        this.panel_Min.Size = new System.Drawing.Size(110, 26);
        this.panel_Min.TabIndex = 8;
        // 
        // panel_Max
        // 
        this.panel_Max.Controls.Add(this.textBox_Max);
        this.panel_Max.Location = new System.Drawing.Point(490, 4);
        this.panel_Max.Name = "panel_Max";
        this.panel_Max.Size = new System.Drawing.Size(102, 26);
        this.panel_Max.TabIndex = 9;
        // 
        // panel_Group
        // 
        this.panel_Group.Controls.Add(this.comboBox_Group);
        this.panel_Group.Location = new System.Drawing.Point(208, 4);
        this.panel_Group.Name = "panel_Group";
        this.panel_Group.Size = new System.Drawing.Size(80, 26);
        this.panel_Group.TabIndex = 6;
        // 
        // comboBox_Group
        // 
        this.comboBox_Group.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
        this.comboBox_Group.DrawMode = System.Windows.Forms.DrawMode.Normal;
        this.comboBox_Group.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.comboBox_Group.Items = new Object[0];
        this.comboBox_Group.Location = new System.Drawing.Point(0, 0);
        this.comboBox_Group.Name = "comboBox_Group";
        this.comboBox_Group.SelectedIndex = -1;
        this.comboBox_Group.SelectionLength = 0;
        this.comboBox_Group.SelectionOnly = false;
        this.comboBox_Group.SelectionStart = 0;
        this.comboBox_Group.Size = new System.Drawing.Size(72, 26);
        this.comboBox_Group.TabIndex = 1;
        // 
        // panel_Other
        // 
        this.panel_Other.Controls.Add(this.checkBox_AutoScale);
        this.panel_Other.Location = new System.Drawing.Point(598, 3);
        this.panel_Other.Name = "panel_Other";
        this.panel_Other.Size = new System.Drawing.Size(43, 29);
        this.panel_Other.TabIndex = 11;
        // 
        // checkBox_AutoScale
        // 
        this.checkBox_AutoScale.AutoSize = true;
        this.checkBox_AutoScale.Location = new System.Drawing.Point(14, 7);
        this.checkBox_AutoScale.Name = "checkBox_AutoScale";
        this.checkBox_AutoScale.Size = new System.Drawing.Size(15, 14);
        this.checkBox_AutoScale.TabIndex = 12;
        this.checkBox_AutoScale.UseVisualStyleBackColor = true;
        // 
        // XYGraphParamEditor
        // 
        this.Controls.Add(this.panel_Other);
        this.Controls.Add(this.panel_Group);
        this.Controls.Add(this.panel_Max);
        this.Controls.Add(this.panel_Min);
        this.Controls.Add(this.panel_Scale);
        this.Controls.Add(this.panel_Name);
        this.Controls.Add(this.radioButton_Selected);
        this.Name = "XYGraphParamEditor";
        this.Size = new System.Drawing.Size(644, 32);
        this.Enter += new System.EventHandler(this.XYGraphParamEditor_Enter);
        this.Leave += new System.EventHandler(this.XYGraphParamEditor_Leave);
        this.panel_Name.ResumeLayout(false);
        this.panel_Scale.ResumeLayout(false);
        this.panel_Min.ResumeLayout(false);
        this.panel_Max.ResumeLayout(false);
        this.panel_Group.ResumeLayout(false);
        this.panel_Other.ResumeLayout(false);
        this.panel_Other.PerformLayout();
        this.ResumeLayout(false);

    }
#endregion .NET component designer

        #region Hot Potato programming of Destructive Event
        /// <summary>
        /// Empty handler that the constructor subscribes to every private change event, so raising
        /// them never meets a null delegate.
        /// </summary>
        private static void Fallback(Object sender, ParamEditEventArgs target)
        {
        }
        #endregion Hot Potato programming of Destructive Event
    }
}
