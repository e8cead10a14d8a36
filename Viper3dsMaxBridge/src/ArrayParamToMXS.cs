/*
 * Builds MAXScript source fragments for array-typed graph inputs: parameter-block table entries,
 * rollout controls with their event handlers, rollout open and close calls, local declarations and
 * the code that fills a list before invocation. Each generator derives its identifiers from the
 * node's input name through the suffix helpers and ToMAXScriptIdentifier, so fragments emitted
 * separately refer to the same list, view, table and selection variables. The generators that
 * switch on the array kind emit code only for Single and INode, and throw for any other kind. Most
 * emitted calls target functions of the struct named by GetMcgStructName.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ViperEngine;
using Resource = Viper3dsMaxBridge.Resources.Resource;

namespace Viper3dsMaxBridge
{
    public class ArrayParamToMXS
    {
        /// <summary>
        /// TypeNameToArrayParamType recognizes Int, String and Bool, but every generator below that
        /// switches on the kind throws for them.
        /// </summary>
        public enum ArrayParamType { Int, Single, INode, String, Bool }

        /// <summary>
        /// Matches the exact, case-sensitive type-name string, so "IArray&lt;Single&gt;" gives
        /// Single. Any other spelling, including different spacing or casing, throws an exception
        /// whose message is the name itself.
        /// </summary>
        public static ArrayParamType TypeNameToArrayParamType(string typeName)
        {
            switch (typeName)
            {
                case "IArray<Int>":
                    return ArrayParamType.Int;

                case "IArray<Single>":
                    return ArrayParamType.Single;

                case "IArray<INode>":
                    return ArrayParamType.INode;

                case "IArray<String>":
                    return ArrayParamType.String;

                case "IArray<Bool>":
                    return ArrayParamType.Bool;

                default:
                    throw new Exception(typeName);
            }
        }

        /// <summary>
        /// Replaces each &lt;&lt;key&gt;&gt; occurrence with its value, one key at a time in
        /// dictionary enumeration order. For example, "&lt;&lt;ViewName&gt;&gt;.x" with ViewName
        /// mapped to "Radius_UI" becomes "Radius_UI.x". Because later keys run over earlier
        /// results, a later key can expand a value that itself contains a placeholder.
        /// </summary>
        private static string ReplaceKeywords(string template, Dictionary<string, string> replacements)
        {
            foreach (var keyword in replacements.Keys)
                template = template.Replace("<<" + keyword + ">>", replacements[keyword]);

            return template;
        }

        /// <summary>
        /// Rollout controls for a float array: a ListView, the spinner line spliced in at
        /// &lt;&lt;SingleSpinnerDef&gt;&gt;, and add, update, insert and remove buttons. Each
        /// handler runs inside an undo block and names the &lt;&lt;ParamName&gt;&gt;_spinner
        /// control, so the spinner must be built from the same ParamName for the handlers to
        /// resolve.
        /// </summary>
        private static string SingleArrayUIDef =
@"		dotNetControl <<ViewName>> ""ListView"" width:140 height:190 align:#center
		<<SingleSpinnerDef>>
		button addToList_<<ViewName>> <<McgArrayStructName>>.AddButtonText width:140
		button updateSelected_<<ViewName>> <<McgArrayStructName>>.UpdateButtonText width:140
		button insertToList_<<ViewName>> <<McgArrayStructName>>.InsertButtonText width:140
		button removeFromList_<<ViewName>> <<McgArrayStructName>>.RemoveButtonText width:140
		on addToList_<<ViewName>> pressed do with undo label:""Parameter Change"" on <<McgArrayStructName>>.FloatA_AddToList <<TableName>> <<ParamName>>_spinner
		on updateSelected_<<ViewName>> pressed do with undo label:""Parameter Change"" on <<McgArrayStructName>>.FloatA_UpdateSelected <<ViewName>> <<TableName>> <<ParamName>>_spinner
		on insertToList_<<ViewName>> pressed do with undo label:""Parameter Change"" on <<McgArrayStructName>>.FloatA_InsertToList <<ViewName>> <<TableName>> <<ParamName>>_spinner
		on removeFromList_<<ViewName>> pressed do with undo label:""Parameter Change"" on <<McgArrayStructName>>.FloatA_RemoveFromList <<ViewName>> <<TableName>>";

        /// <summary>
        /// Rollout controls for a node array. The add control is a checkbutton whose changed state
        /// is passed to INodeA_AddToList. This template has no spinner placeholder, so the
        /// SingleSpinnerDef value has nowhere to go.
        /// </summary>
        private static string INodeArrayUIDef =
@"		dotNetControl <<ViewName>> ""ListView"" width:140 height:190 align:#center
		checkbutton addToList_<<ViewName>> <<McgArrayStructName>>.AddButtonText width:140
		button removeFromList_<<ViewName>> <<McgArrayStructName>>.RemoveButtonText width:140
		on addToList_<<ViewName>> changed state do with undo label:""Parameter Change"" on <<McgArrayStructName>>.INodeA_AddToList <<TableName>> state addToList_<<ViewName>>
		on removeFromList_<<ViewName>> pressed do with undo label:""Parameter Change"" on <<McgArrayStructName>>.INodeA_RemoveFromList <<ViewName>> <<TableName>>";

        /// <summary>
        /// Parameter-block entry for a resizable float table. Its tabChanged and set handlers
        /// forward changes to the struct functions only while paramsOpen is true, which keeps the
        /// list view in step with the table whenever the rollout is shown.
        /// </summary>
        private static string SingleTableDef =
@"		<<TableName>> type:#floatTab tabSizeVariable:true
		on <<TableName>> tabChanged action index count do
		(
			if (paramsOpen) do <<McgArrayStructName>>.FloatA_TabChanged action index count (this.params.<<ViewName>>) <<ListName>> <<TableName>>
		)
		on <<TableName>> set val index do
		(
			if (paramsOpen) do <<McgArrayStructName>>.FloatA_TabSet val index (this.params.<<ViewName>>) <<ListName>>
		)";

        /// <summary>
        /// Node table entry with the same pair of handlers as the float table. Here paramsOpen is
        /// handed to the struct functions instead of guarding the call, so the calls run even while
        /// the rollout is closed.
        /// </summary>
        private static string INodeTableDef =
@"		<<TableName>> type:#nodeTab tabSizeVariable:true useNodeTmValidity:true useNodeOsValidity:true
		on <<TableName>> tabChanged action index count do
		(
			<<McgArrayStructName>>.INodeA_TabChanged action index count (this.params.<<ViewName>>) <<ListName>> <<TableName>> paramsOpen
		)
		on <<TableName>> set val index do
		(
			<<McgArrayStructName>>.INodeA_TabSet val index (this.params.<<ViewName>>) <<ListName>> paramsOpen
		)";

        /// <summary>
        /// These suffix helpers fix the naming scheme shared by every generator. Input "Pts" yields
        /// Pts_List, Pts_UI, Pts_Tab and Pts_selection before identifier conversion. Changing a
        /// suffix changes every emitted reference together.
        /// </summary>
        public static string GetListName(string mxsName)
        {
            return mxsName + "_List";
        }

        public static string GetViewName(string mxsName)
        {
            return mxsName + "_UI";
        }

        public static string GetTableName(string mxsName)
        {
            return mxsName + "_Tab";
        }

        public static string GetSelectionName(string mxsName)
        {
            return mxsName + "_selection";
        }

        public static string DeclareLocal(
            List<ViperInputNode> arrayNodes)
        {
            return arrayNodes.Any()
                ? ""
                : "";
        }

        /// <summary>
        /// Emits two tab-indented local declarations. The list starts undefined until the code from
        /// InitializeLocal assigns it, and the selection starts as an empty MAXScript array. No
        /// type check is made here, so every input type gets the same pair.
        /// </summary>
        public static string DeclareParamLocal(
            ViperInputNode node)
        {
            var paramName = ViperToMAXScript.ToMAXScriptIdentifier(node.InputName, false);
            var listName = ViperToMAXScript.ToMAXScriptIdentifier(ArrayParamToMXS.GetListName(node.InputName), false);
            var selection = ViperToMAXScript.ToMAXScriptIdentifier(ArrayParamToMXS.GetSelectionName(node.InputName), false);

            return ""
                + string.Format("	local {0} = undefined\n", listName)
                + string.Format("	local {0} = #()\n", selection);
        }

        /// <summary>
        /// Emits the call that fills the list view when the rollout opens. It passes the view, the
        /// table, an item-to-string function, a one-element array holding the sanitized input name,
        /// and the selection variable by reference with &amp;. Node arrays use INodeToStringFunc
        /// instead of ToStringFunc.
        /// </summary>
        public static string RolloutParamsOpen(
            ViperInputNode node)
        {
            var paramName = ViperToMAXScript.ToMAXScriptIdentifier(node.InputName, false);
            var viewName = ViperToMAXScript.ToMAXScriptIdentifier(ArrayParamToMXS.GetViewName(node.InputName), false);
            var tableName = ViperToMAXScript.ToMAXScriptIdentifier(ArrayParamToMXS.GetTableName(node.InputName), false);
            var selection = ViperToMAXScript.ToMAXScriptIdentifier(ArrayParamToMXS.GetSelectionName(node.InputName), false);
            var typeName = ArrayParamToMXS.TypeNameToArrayParamType(node.Op.TypeName);

            switch (typeName)
            {
                case ArrayParamType.Single:
                    return string.Format(
@"			{0}.OneColParamsOpen {1} {2} {0}.ToStringFunc #(""{4}"") selected:&{3}",
                        ViperToMAXScript.GetMcgStructName(), viewName, tableName, selection, ViperToMAXScript.SanitizeStringForMaxscript(node.InputName));
                case ArrayParamType.INode:
                    return string.Format(
@"			{0}.OneColParamsOpen {1} {2} {0}.INodeToStringFunc #(""{4}"") selected:&{3}",
                        ViperToMAXScript.GetMcgStructName(), viewName, tableName, selection, ViperToMAXScript.SanitizeStringForMaxscript(node.InputName));
                default:
                    throw new Exception(string.Format(Resource.UnableToConstructParameterDefinitionForThisType, node.Op.TypeName));
            }
        }

        /// <summary>
        /// Emits the matching close call for either supported kind. It passes the same selection
        /// variable by reference, so whatever value the call leaves there is what the next
        /// RolloutParamsOpen call receives.
        /// </summary>
        public static string RolloutParamsClose(
            ViperInputNode node)
        {
            var paramName = ViperToMAXScript.ToMAXScriptIdentifier(node.InputName, false);
            var viewName = ViperToMAXScript.ToMAXScriptIdentifier(ArrayParamToMXS.GetViewName(node.InputName), false);
            var selection = ViperToMAXScript.ToMAXScriptIdentifier(ArrayParamToMXS.GetSelectionName(node.InputName), false);
            var typeName = ArrayParamToMXS.TypeNameToArrayParamType(node.Op.TypeName);

            switch (typeName)
            {
                case ArrayParamType.Single:
                case ArrayParamType.INode:
                    return string.Format(
@"			{0}.OneColParamsClose {1} selected:&{2}",
                        ViperToMAXScript.GetMcgStructName(), viewName, selection);

                default:
                    throw new Exception(string.Format(Resource.UnableToConstructParameterDefinitionForThisType, node.Op.TypeName));
            }
        }

        /// <summary>
        /// Emits code that creates the list variable. For a MAXScript-function asset it
        /// instantiates the .NET list class, whose full name comes from formatting
        /// typeof(FloatList) or typeof(INodeList). For other asset types it calls the struct's
        /// Initialization function with the list passed by reference. This output must run before
        /// the code from PreInvokeSetLocal, which adds to the list.
        /// </summary>
        public static string InitializeLocal(
            ViperInputNode node,
            ProceduralAsset.AssetType assetType,
            string indent)
        {
            var paramName = ViperToMAXScript.ToMAXScriptIdentifier(node.InputName, false);
            var listName = ViperToMAXScript.ToMAXScriptIdentifier(ArrayParamToMXS.GetListName(node.InputName), false);
            var typeName = ArrayParamToMXS.TypeNameToArrayParamType(node.Op.TypeName);

            if (assetType == ProceduralAsset.AssetType.MAXScriptFunction)
            {
                switch (typeName)
                {
                    case ArrayParamType.Single:
                        return string.Format(
                                  "{0}{1} = (dotNetClass \"{2}\").CreateInstance()\n",
                            indent, listName, typeof(FloatList));
                    case ArrayParamType.INode:
                        return string.Format(
                                  "{0}{1} = (dotNetClass \"{2}\").CreateInstance()\n",
                             indent, listName, typeof(INodeList));

                    default:
                        throw new Exception(string.Format(Resource.UnableToConstructParameterDefinitionForThisType, node.Op.TypeName));
                }
            }
            else // not for a MAXScript function
            {
                switch (typeName)
                {
                    case ArrayParamType.Single:
                        return string.Format(
                                      "{0}{1}.FloatA_Initialization list:&{2}\n",
                                 indent, ViperToMAXScript.GetMcgStructName(), listName);

                    case ArrayParamType.INode:
                        return string.Format(
                                      "{0}{1}.INodeA_Initialization list:&{2}\n",
                            indent, ViperToMAXScript.GetMcgStructName(), listName);

                    default:
                        throw new Exception(string.Format(Resource.UnableToConstructParameterDefinitionForThisType, node.Op.TypeName));
                }
            }
        }

        /// <summary>
        /// Emits code that fills the list just before invocation. In a MAXScript function, each
        /// element of the argument named paramName is appended, with nodes first wrapped by
        /// MakeNodeWrapper. For example, if the identifier conversion leaves "Pts" unchanged, the
        /// float form is "for ele in Pts do Pts_List.AddElement ele". For other asset types, the
        /// struct's pre-invoke function receives the view, list, table and paramsOpen.
        /// </summary>
        public static string PreInvokeSetLocal(
            ViperInputNode node,
            ProceduralAsset.AssetType assetType,
            string indent)
        {
            var paramName = ViperToMAXScript.ToMAXScriptIdentifier(node.InputName, false);
            var listName = ViperToMAXScript.ToMAXScriptIdentifier(ArrayParamToMXS.GetListName(node.InputName), false);
            var viewName = ViperToMAXScript.ToMAXScriptIdentifier(ArrayParamToMXS.GetViewName(node.InputName), false);
            var tableName = ViperToMAXScript.ToMAXScriptIdentifier(ArrayParamToMXS.GetTableName(node.InputName), false);
            var typeName = ArrayParamToMXS.TypeNameToArrayParamType(node.Op.TypeName);

            if (assetType == ProceduralAsset.AssetType.MAXScriptFunction)
            {
                switch (typeName)
                {
                    case ArrayParamType.Single:
                        return string.Format(
                            "{0}for ele in {1} do {2}.AddElement ele\n",
                            indent, paramName, listName);

                    case ArrayParamType.INode:
                        return string.Format(
                            "{0}for ele in {1} do {2}.AddElement ({3}.MakeNodeWrapper ele)\n",
                            indent, paramName, listName, ViperToMAXScript.GetMcgStructName());

                    default:
                        throw new Exception(string.Format(Resource.UnableToConstructParameterDefinitionForThisType, node.Op.TypeName));
                }
            }
            else // not for a MAXScript function
            {
                switch (typeName)
                {
                    case ArrayParamType.Single:
                        return string.Format(
                                      "{0}{1}.FloatA_ParamPreInvoke params.{2} {3} {4} paramsOpen\n",
                            indent, ViperToMAXScript.GetMcgStructName(), viewName, listName, tableName);

                    case ArrayParamType.INode:
                        return string.Format(
                                      "{0}{1}.INodeA_PreInvoke params.{2} {3} {4} paramsOpen\n",
                            indent, ViperToMAXScript.GetMcgStructName(), viewName, listName, tableName);

                    default:
                        throw new Exception(string.Format(Resource.UnableToConstructParameterDefinitionForThisType, node.Op.TypeName));
                }
            }
        }

        /// <summary>
        /// Picks the table template for the array kind and fills it. The table templates use only
        /// the four keys supplied here, so no ParamName entry is needed.
        /// </summary>
        public static string ConstructParamDef(
            ViperInputNode node)
        {
            var typeName = node.Op.TypeName;
            var paramName = ViperToMAXScript.ToMAXScriptIdentifier(node.InputName, false);
            var listName = ViperToMAXScript.ToMAXScriptIdentifier(ArrayParamToMXS.GetListName(node.InputName), false);
            var viewName = ViperToMAXScript.ToMAXScriptIdentifier(ArrayParamToMXS.GetViewName(node.InputName), false);
            var tableName = ViperToMAXScript.ToMAXScriptIdentifier(ArrayParamToMXS.GetTableName(node.InputName), false);

            var arrayType = ArrayParamToMXS.TypeNameToArrayParamType(typeName);
            var tableDef = "";

            switch (arrayType)
            {
                case ArrayParamType.Single:
                    tableDef = SingleTableDef;
                    break;

                case ArrayParamType.INode:
                    tableDef = INodeTableDef;
                    break;

                default:
                    throw new Exception(string.Format(Resource.UnableToConstructParameterDefinitionForThisType, typeName));
            }

            var replacements = new Dictionary<string, string>
            {
                {"ListName", listName},
                {"ViewName", viewName},
                {"TableName", tableName},

            {"McgArrayStructName", ViperToMAXScript.GetMcgStructName() },
            };

            return ViperToMAXScript.PopulateTemplate(tableDef, replacements);
        }

        /// <summary>
        /// Builds the rollout control block. For float arrays, the min, max and default strings are
        /// parsed with fallbacks of -1000, 1000 and 1, validated, and written into a spinner line.
        /// Node arrays get the node template and an empty spinner definition.
        /// </summary>
        public static string ConstructUIDef(
            ViperInputNode node)
        {
            var typeName = node.Op.TypeName;
            var paramName = ViperToMAXScript.ToMAXScriptIdentifier(node.InputName, false);
            var listName = ViperToMAXScript.ToMAXScriptIdentifier(ArrayParamToMXS.GetListName(node.InputName), false);
            var viewName = ViperToMAXScript.ToMAXScriptIdentifier(ArrayParamToMXS.GetViewName(node.InputName), false);
            var tableName = ViperToMAXScript.ToMAXScriptIdentifier(ArrayParamToMXS.GetTableName(node.InputName), false);

            var uiDef = "";
            var arrayType = ArrayParamToMXS.TypeNameToArrayParamType(typeName);
            var singleSpinnerDef = "";


            switch (arrayType)
            {
                case ArrayParamType.Single:
                    var minValue = ViperToMAXScript.StringToFloat(node.MinValue, -1000f);
                    var maxValue = ViperToMAXScript.StringToFloat(node.MaxValue, 1000f);
                    var defaultValue = ViperToMAXScript.StringToFloat(node.DefaultValue, 1f);
                    ViperToMAXScript.ValidateParameterMinMaxDefaultValues(
                        paramName, minValue, maxValue, defaultValue);

                    // InvariantInfo keeps "." as the decimal point whatever the system culture.
                    // For example, min 0, max 10 and default 0.5 without SystemUnits give
                    // "range:[0, 10, 0.5] type:#float". The line still contains the <<ParamName>>
                    // and <<McgArrayStructName>> placeholders, which need filling after it is
                    // spliced in at <<SingleSpinnerDef>>.
                    singleSpinnerDef =
                        string.Format(
                         NumberFormatInfo.InvariantInfo,
                         @"spinner <<ParamName>>_spinner <<McgArrayStructName>>.ArrayParamValueText range:[{0}, {1}, {2}] type:{3}",
                         minValue, maxValue, defaultValue, node.SystemUnits ? "#worldUnits" : "#float");
                    uiDef = SingleArrayUIDef;
                    break;

                case ArrayParamType.INode:
                    uiDef = INodeArrayUIDef;
                    break;

                default:
                    throw new Exception(string.Format(Resource.UnableToConstructParameterUIForThisType, typeName));
            }

            // SingleSpinnerDef is listed ahead of ParamName and McgArrayStructName, the
            // placeholders that its inserted text contains.
            var replacements = new Dictionary<string, string>
            {
                {"SingleSpinnerDef", singleSpinnerDef},
                {"ParamName", paramName},
                {"ListName", listName},
                {"ViewName", viewName},
                {"TableName", tableName},

            {"McgArrayStructName", ViperToMAXScript.GetMcgStructName() },
            };

            return ViperToMAXScript.PopulateTemplate(uiDef, replacements);
        }
    }
}
