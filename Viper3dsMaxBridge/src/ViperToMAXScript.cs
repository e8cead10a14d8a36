/*
 * Turns a procedural asset, meaning a graph with typed input nodes, into the source text of a
 * MAXScript plugin, utility or function wrapper, which 3ds Max then runs. Generate picks one of
 * the fixed templates by asset type. TemplateToMAXScript then builds one text fragment per
 * `<<Key>>` placeholder from the graph's input nodes, using the Construct*, Declare*, Initialize*,
 * PreInvoke* and PostInvoke* helpers. PopulateTemplate substitutes the fragments and rejects any
 * output that still holds `<<`. The generated script creates a .NET plugin instance from the
 * asset's definition file. On each evaluation it pushes parameter values into MaxPlus wrapper
 * objects and passes them, in input-node order, as an object array to that instance.
 */
using Microsoft.Xna.Framework;
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Max.MaxPlus;
using System.Globalization;
using ViperEngine;
using Autodesk.Sequences;
using Viper3dsMaxBridge.Resources;

namespace Viper3dsMaxBridge
{
    /// <summary>
    /// Handles the conversion of the Viper plugin definition to MAXScript plugin.  This also handles the loading of the plugin as the Viper
    /// plugins are handled as MAXScript plugins within 3ds Max.
    /// </summary>
    public class ViperToMAXScript
    {
        /// <summary>
        /// Default Spinner MIN (Int) Value used if no MIN (Int) value is supplied by the Plugin
        /// </summary>
        private const int DefaultIntMinValue = -1000;

        /// <summary>
        /// Default Spinner MAX (Int) Value used if no MAX (Int) value is supplied by the Plugin
        /// </summary>
        private const int DefaultIntMaxValue = 1000;

        /// <summary>
        /// Default Spinner Default (Int) Value used if no Default (Int) value is supplied by the Plugin
        /// </summary>
        private const int DefaultIntDefValue = 1;

        /// <summary>
        /// Default Spinner MIN (Float) Value used if no MIN (Float) value is supplied by the Plugin
        /// </summary>
        public const float DefaultFloatMinValue = -1000;

        /// <summary>
        /// Default Spinner MAX (Float) Value used if no MAX (Float) value is supplied by the Plugin
        /// </summary>
        public const float DefaultFloatMaxValue = 1000;

        /// <summary>
        /// Default Spinner Default (Float) Value used if no Default (Float) value is supplied by the Plugin
        /// </summary>
        public const float DefaultFloatDefValue = 1;

        /// <summary>
        /// Default Vector3 used if no Default values are supplied by the Plugin
        /// </summary>
        public static readonly Vector3 DefaultVector3DefValue = new Vector3(0, 0, 0);

        /// <summary>
        /// Default Vector3 MIN used if no MIN values are supplied by the Plugin
        /// </summary>
        public static readonly Vector3 DefaultVector3MinValue = new Vector3(-1e6f, -1e6f, -1e6f);

        /// <summary>
        /// Default Vector3 MAX used if no MAX values are supplied by the Plugin
        /// </summary>
        public static readonly Vector3 DefaultVector3MaxValue = new Vector3(1e6f, 1e6f, 1e6f);

        /// <summary>
        /// Default Boolean used if no Default value is supplied by the Plugin
        /// </summary>
        private const bool DefaultBoolDefValue = false;

        /// <summary>
        /// MAXScript template text used when created a Utility scripted plugin.
        /// </summary>
        private static string MAXScriptUtilityPluginStandardUITemplate =
            "<<ParamUIDefs>>\n";

        /// <summary>
        /// MAXScript template text used when created a Modifier or Geometry scripted plugin.
        /// </summary>
        private static string MAXPluginStandardUITemplate =
            "	rollout params \"<<ParamsRolloutName>>\"\r\n" +
            "	(\r\n" +
            "<<ParamUIDefs>>\r\n" +
            "<<RolloutParamsHandlers>>\r\n" +
            "	)\r\n\r\n" +
            "<<SimRollout>>\r\n";

        /// <summary>
        /// MAXScript template text used handling when the plugin script user interface reaches open and close
        /// </summary>
        private static string MAXScriptRolloutParamsHandlersTemplate =
            "		on params open do\r\n		(\r\n			paramsOpen = true\r\n<<RolloutParamsOpen>>\r\n		)\r\n		on params close do\r\n		(\r\n<<RolloutParamsClose>>\r\n			paramsOpen = false\r\n		)";

        /// <summary>
        /// MAXScript template text used when creating a MAXScript Function Viper3dsMax plugin
        /// </summary>
        private static string MAXScriptFunctionTemplate =
            "struct _WrapperStruct_<<MAXScriptName>> \r\n" +
            "(\r\n" +
            "<<MXSFunctionParamDocs>>\r\n" +
            "	pluginDefinitionFile = @\"<<XmlFile>>\",\r\n" +
            "	c = dotNetClass \"Viper3dsMaxBridge.MAXScriptFunctionPlugin\",\r\n" +
            "	_pluginInstance = c.CreateInstance pluginDefinitionFile,\r\n" +
            "	argsType = dotNetClass \"System.Object[]\",\r\n\r\n" +
            "	function _function <<MXSFunctionParams>> = (\r\n" +
            "	-- value wrapper local declarations\r\n" +
            "<<DeclareLocals>>\r\n" +
            "	-- value wrapper local initializations\r\n" +
            "<<InitializeLocals>>\r\n" +
            "<<PreInvokeSetLocals>>\r\n" +
            "	local args = dotnet.ValueToDotNetObject <<ArgsArray>> argsType\r\n" +
            "	local _res = _pluginInstance.Execute (currentTime as integer) args\r\n\r\n" +
            "<<PostInvokeSetLocals>>\r\n" +
            "	_res\r\n" +
            "	)\r\n" +
            ")\r\n\r\n" +
            "<<MAXScriptName>> = (_WrapperStruct_<<MAXScriptName>>())._function\r\n";

        /// <summary>
        /// MAXScript template text used when creating a Utility Viper3dsMax plugin
        /// </summary>
        private static string MAXScriptUtilityTemplate =
            "utility <<MAXScriptName>> \"<<UIName>>\"\r\n" +
            "(\r\n" +
            "	local pluginDefinitionFile = @\"<<XmlFile>>\"\r\n" +
            "	local _pluginInstance -- the plugin instance created from the plugin definition\r\n" +
            "	local argsType = dotNetClass \"System.Object[]\" -- used when creating args array\r\n" +
            "	local dotnet_ValueToDotNetObject = dotnet.ValueToDotNetObject\r\n\r\n" +
            "	-- value wrapper local declarations\r\n" +
            "<<DeclareLocals>>\r\n\r\n" +
            "<<UIDefs>>\r\n\r\n" +
            "	fn initialize = \r\n" +
            "	(\r\n" +
            "		local c = dotNetClass \"Viper3dsMaxBridge.UtilityPluginInstance\"\r\n" +
            "		_pluginInstance = c.CreateInstance pluginDefinitionFile\r\n\r\n" +
            "		-- value wrapper local initializations\r\n" +
            "<<InitializeLocals>>\r\n" +
            "	)\r\n\r\n" +
            "	fn execute = \r\n" +
            "	(\r\n" +
            "		if (_pluginInstance == undefined) then \r\n" +
            "		( \r\n" +
            "			initialize()\r\n" +
            "			if (_pluginInstance == undefined) then ( return undefined )\r\n" +
            "		)\r\n" +
            "		try \r\n" +
            "		(\r\n" +
            "<<PreInvokeSetLocals>>\r\n" +
            "			if (PreInvokeMethod != undefined ) then PreInvokeMethod ()\r\n" +
            "			local args = dotnet_ValueToDotNetObject <<UtilityArgsArray>> argsType\r\n" +
            "			_pluginInstance.Execute (currentTime as integer) args\r\n" +
            "<<PostInvokeSetLocals>>\r\n" +
            "		)\r\n" +
            "		catch \r\n" +
            "		(\r\n" +
            "			local msg = \"evaluating procedural tool: \" + (getCurrentException())\r\n" +
            "			displayTempPrompt msg 5000 -- 5 sec display of message\r\n" +
            "		)\r\n" +
            "		if (PostInvokeMethod != undefined ) then PostInvokeMethod ()\r\n" +
            "		ok\r\n" +
            "	)\r\n\r\n" +
            "	button doit \"Execute\" \r\n" +
            "	on doit pressed do ( execute () )\r\n" +
            ")";

        /// <summary>
        /// MAXScript template text used when created a Geometry Viper3dsMax plugin
        /// </summary>
        private static string MAXScriptGeometryPluginTemplate =
            "plugin simpleObject <<MAXScriptName>>\r\n" +
            "	name:\"<<UIName>>\"\r\n" +
            "	classID:#(<<ClassIdHigh>>, <<ClassIdLow>>)\r\n" +
            "	category:\"<<Category>>\"\r\n" +
            "	usePBValidity:<<UsePBValidity>>\r\n" +
            "(\r\n" +
            "	local pluginDefinitionFile -- the plugin definition file\r\n" +
            "	local pluginInstance -- the plugin instance created from the plugin definition\r\n" +
            "	local _meshWrapper -- the dotnet wrapper around our mesh pointer\r\n" +
            "	local argsType = dotNetClass \"System.Object[]\" -- used when creating args array\r\n" +
            "	local dotnet_ValueToDotNetObject = dotnet.ValueToDotNetObject\r\n" +
            "	local tmHandler\r\n" +
            "	local owningNode\r\n" +
            "	--simulation locals\r\n" +
            "	local _lastTime = 0.0\r\n" +
            "	local interactiveMode = false\r\n\r\n" +
            "	-- function wrappers\r\n" +
            "	local _meshWrapper_SetValue\r\n" +
            "	local pluginInstance_UpdateMesh\r\n\r\n" +
            "	-- value wrapper local and function wrapper declarations\r\n" +
            "<<DeclareLocals>>\r\n\r\n" +

            "	parameters main rollout:params\r\n" +
            "	(\r\n" +
            "<<ParamDefs>>\r\n" +
            "		_dummy type:#boolean invisibleInTV:true -- this exists to enable easy invalidation of the object\r\n" +
            "		pluginGraph type:#filename assettype:#MaxCreationGraph readOnly:true enumAsAsset:true \r\n" +
            "		pluginGraphDependencies type:#filenametab assettype:#MaxCreationGraph readOnly:true enumAsAsset:true tabSize:0 tabSizeVariable:true	\r\n" +
            "	)\r\n\r\n" +
            "<<SimParams>>\r\n\r\n" +
            "<<SimLoopFunction>>\r\n\r\n" +
            "	fn initialize = \r\n" +
            "	(\r\n" +
            "		pluginDefinitionFile = @\"<<XmlFile>>\"\r\n" +
            "		local c = dotNetClass \"Viper3dsMaxBridge.GeometryPluginInstance\"\r\n" +
            "		local cid = this.classId\r\n" +
            "		local refMakerWrapperClass = dotnetclass \"Autodesk.Max.MaxPlus.ReferenceMaker\"\r\n" +
            "		local _pluginOwner = refMakerWrapperClass._CreateWrapper this\r\n" +
            "		pluginInstance = c.CreateInstance cid[1] cid[2] pluginDefinitionFile _pluginOwner\r\n" +
            "		pluginInstance_UpdateMesh = pluginInstance.UpdateMesh\r\n" +
            "		local meshWrapperClass = dotnetclass \"Autodesk.Max.MaxPlus.Mesh\"\r\n" +
            "		_meshWrapper = meshWrapperClass._CreateWrapper undefined\r\n" +
            "		_meshWrapper_SetValue = _meshWrapper._SetValue\r\n" +
            "		pluginGraph = pluginDefinitionFile\r\n" +
            "		pluginGraphDependencies = #(<<XmlFiles>>)\r\n\r\n" +
            "		-- value wrapper local initializations\r\n" +
            "<<InitializeLocals>>\r\n" +
            "	)\r\n\r\n" +
            "	on create do \r\n" +
            "	(\r\n" +
            "		initialize()\r\n" +
            "	)\r\n\r\n" +
            "	on clone fromObj do \r\n" +
            "	(\r\n" +
            "		initialize()\r\n" +
            "	)\r\n\r\n" +
            "	on load do \r\n" +
            "	(\r\n" +
            "		initialize()\r\n" +
            "	)\r\n\r\n" +
            "	on update do \r\n" +
            "	(\r\n" +
            "		initialize()\r\n" +
            "	)\r\n\r\n" +
            "	fn installTMHandler theNode =\r\n" +
            "	(\r\n" +
            "		owningNode = theNode\r\n" +
            "		if (tmHandler == undefined and owningNode != undefined) then ( tmHandler = when transform owningNode changes do ( _dummy = not _dummy ))\r\n" +
            "	)\r\n\r\n" +
            "	on postload do\r\n" +
            "	(\r\n" +
            "		installTMHandler(refs.dependentnodes this firstonly:true)\r\n" +
            "	)\r\n\r\n" +
            "	on attachedToNode theNode do\r\n" +
            "	(\r\n" +
            "		installTMHandler(theNode)\r\n" +
            "	)\r\n\r\n" +
            "	tool create \r\n" +
            "	(\r\n" +
            "		on mousePoint click do \r\n" +
            "		(\r\n" +
            "			case click of \r\n" +
            "			(\r\n" +
            "				1: nodeTM.translation = gridPoint\r\n" +
            "				2: #stop\r\n" +
            "			) \r\n" +
            "		) \r\n" +
            "	) \r\n\r\n" +
            "<<UIDefs>>\r\n\r\n" +
            "<<EditGraphRollout>>\r\n\r\n" +
            "	fn transformGetter = \r\n" +
            "	(\r\n" +
            "		if(isValidNode(owningNode)) then owningNode.Transform else matrix3 1\r\n" +
            "	)\r\n\r\n" +
            "	fn updateMesh = \r\n" +
            "	(\r\n" +
            "		if (pluginInstance == undefined) then ( return undefined )\r\n" +
            "		local args = dotnet_ValueToDotNetObject <<ArgsArray>> argsType\r\n" +
            "		pluginInstance_UpdateMesh (currentTime as integer) _meshWrapper args\r\n" +
            "		ok\r\n" +
            "	)\r\n\r\n" +
            "	on buildMesh do\r\n" +
            "	(\r\n" +
            "<<PreInvokeSetLocals>>\r\n" +
            "		if (PreInvokeMethod != undefined ) then PreInvokeMethod()\r\n" +
            "_meshWrapper_SetValue mesh\r\n" +
            "		RunSimLoop updateMesh\r\n" +
            "		_meshWrapper_SetValue undefined\r\n" +
            "<<PostInvokeSetLocals>>\r\n" +
            "		if (PostInvokeMethod != undefined ) then PostInvokeMethod()\r\n" +
            "		ok\r\n" +
            "	)\r\n\r\n" +
            ")\r\n";

        /// <summary>
        /// MAXScript template text used when created a Modifier Viper3dsMax plugin
        /// </summary>
        private static string MAXScriptModifierPluginTemplate =
            "plugin simpleMeshMod <<MAXScriptName>>\r\n" +
            "	name:\"<<UIName>>\"\r\n" +
            "	classID:#(<<ClassIdHigh>>, <<ClassIdLow>>)\r\n" +
            "	category:\"<<Category>>\"\r\n" +
            "	usePBValidity:<<UsePBValidity>>\r\n" +
            "(\r\n" +
            "	local pluginDefinitionFile -- the plugin definition file\r\n" +
            "	local pluginInstance -- the plugin instance created from the plugin definition\r\n" +
            "	local _meshWrapper -- the dotnet wrapper around the stack mesh pointer\r\n" +
            "	local argsType = dotNetClass \"System.Object[]\" -- used when creating args array\r\n" +
            "	local dotnet_ValueToDotNetObject = dotnet.ValueToDotNetObject\r\n" +
            "	local tmHandler\r\n" +
            "	--simulation locals\r\n" +
            "	local _lastTime = 0.0\r\n" +
            "	local interactiveMode = false\r\n\r\n" +
            "	-- function wrappers\r\n" +
            "	local _meshWrapper_SetValue\r\n" +
            "	local pluginInstance_UpdateMesh\r\n\r\n" +
            "	-- value wrapper local and function wrapper declarations\r\n" +
            "<<DeclareLocals>>\r\n\r\n" +
            "	parameters main rollout:params\r\n" +
            "	(\r\n" +
            "<<ParamDefs>>\r\n" +
            "		_dummy type:#boolean invisibleInTV:true -- this exists to enable easy invalidation of the object\r\n" +
            "		pluginGraph type:#filename assettype:#MaxCreationGraph readOnly:true enumAsAsset:true \r\n" +
            "		pluginGraphDependencies type:#filenametab assettype:#MaxCreationGraph readOnly:true enumAsAsset:true tabSize:0 tabSizeVariable:true\r\n" +
            "	)\r\n\r\n" +
            "<<SimParams>>\r\n\r\n" +
            "<<SimLoopFunction>>\r\n\r\n" +
            "	fn initialize = \r\n" +
            "	(\r\n" +
            "		pluginDefinitionFile = @\"<<XmlFile>>\"\r\n" +
            "		local c = dotNetClass \"Viper3dsMaxBridge.ModifierPluginInstance\"\r\n" +
            "		local cid = this.classId\r\n" +
            "		local refMakerWrapperClass = dotnetclass \"Autodesk.Max.MaxPlus.ReferenceMaker\"\r\n" +
            "		refMakerWrapper = refMakerWrapperClass._CreateWrapper this\r\n" +
            "		pluginInstance = c.CreateInstance cid[1] cid[2] pluginDefinitionFile refMakerWrapper\r\n" +
            "		pluginInstance_UpdateMesh = pluginInstance.UpdateMesh\r\n" +
            "		local meshWrapperClass = dotnetclass \"Autodesk.Max.MaxPlus.Mesh\"\r\n" +
            "		_meshWrapper = meshWrapperClass._CreateWrapper undefined\r\n" +
            "		_meshWrapper_SetValue = _meshWrapper._SetValue\r\n" +
            "		pluginGraph = pluginDefinitionFile\r\n" +
            "		pluginGraphDependencies = #(<<XmlFiles>>)\r\n\r\n" +
            "		-- value wrapper local initializations\r\n" +
            "<<InitializeLocals>>\r\n" +
            "	)\r\n\r\n" +
            "	on create do \r\n" +
            "	(\r\n" +
            "		initialize()\r\n" +
            "	)\r\n\r\n" +
            "	on clone fromObj do \r\n" +
            "	(\r\n" +
            "		initialize()\r\n" +
            "	)\r\n\r\n" +
            "	on load do \r\n" +
            "	(\r\n" +
            "		initialize()\r\n" +
            "	)\r\n\r\n" +
            "	on update do \r\n" +
            "	(\r\n" +
            "		initialize()\r\n" +
            "	)\r\n\r\n" +
            "<<UIDefs>>\r\n\r\n" +
            "<<EditGraphRollout>>\r\n\r\n" +
            "	fn updateMesh = \r\n" +
            "	(\r\n" +
            "<<TransformChangedHandler>>\r\n" +
            "		if (pluginInstance == undefined) then ( return undefined )\r\n" +
            "		local args = dotnet_ValueToDotNetObject <<ArgsArray>> argsType\r\n" +
            "		pluginInstance_UpdateMesh (currentTime as integer) _meshWrapper args\r\n" +
            "		ok\r\n" +
            "	)\r\n	\r\n	on modifyMesh do\r\n" +
            "	(\r\n" +
            "		_meshWrapper_SetValue mesh\r\n" +
            "<<PreInvokeSetLocals>>\r\n" +
            "		if (PreInvokeMethod != undefined ) then PreInvokeMethod()\r\n" +
            "		RunSimLoop updateMesh\r\n" +
            "		_meshWrapper_SetValue undefined\r\n" +
            "<<PostInvokeSetLocals>>\r\n" +
            "		if (PostInvokeMethod != undefined ) then PostInvokeMethod()\r\n" +
            "		ok\r\n" +
            "	)\r\n\r\n" +
            ")\r\n";

        /// <summary>
        /// MAXScript template text used when creating a Controller Viper3dsMax plugin
        /// </summary>
        private static string MAXControllerPluginTemplate =
            "\r\n" +
            "plugin <<MAXControllerPluginName>> <<MAXScriptName>>\r\n" +
            "	name:\"<<UIName>>\"\r\n" +
            "	classID:#(<<ClassIdHigh>>, <<ClassIdLow>>)\r\n" +
            "	category:\"<<Category>>\"\r\n" +
            "	usePBValidity:<<UsePBValidity>>\r\n" +
            "(\r\n" +
            "	local pluginDefinitionFile -- the plugin definition file\r\n" +
            "	local pluginInstance -- the plugin instance created from the plugin definition\r\n" +
            "	local argsType = dotNetClass \"System.Object[]\" -- used when creating args array\r\n" +
            "	local dotnet_ValueToDotNetObject = dotnet.ValueToDotNetObject\r\n" +
            "	local pluginInstance_GetValue\r\n" +
            "	--simulation locals\r\n" +
            "	local _lastTime = 0.0\r\n" +
            "	local interactiveMode = false\r\n\r\n" +
            "	-- value wrapper local declarations\r\n" +
            "<<DeclareLocals>>\r\n\r\n" +
            "	parameters pblock rollout:params\r\n" +
            "	(\r\n" +
            "<<ParamDefs>>\r\n" +
            "		_dummy type:#boolean invisibleInTV:true -- this exists to enable easy invalidation of the object\r\n" +
            "		pluginGraph type:#filename assettype:#MaxCreationGraph readOnly:true enumAsAsset:true \r\n" +
            "		pluginGraphDependencies type:#filenametab assettype:#MaxCreationGraph readOnly:true enumAsAsset:true tabSize:0 tabSizeVariable:true\r\n" +
            "	)\r\n\r\n" +
            "<<SimParams>>\r\n\r\n" +
            "<<SimLoopFunction>>\r\n\r\n" +
            "	fn initialize = \r\n" +
            "	(\r\n" +
            "		pluginDefinitionFile = @\"<<XmlFile>>\"\r\n" +
            "		local c = dotNetClass \"<<ViperControllerPluginName>>\"\r\n" +
            "		local cid = this.classId\r\n" +
            "		local refMakerWrapperClass = dotnetclass \"Autodesk.Max.MaxPlus.ReferenceMaker\"\r\n" +
            "		refMakerWrapper = refMakerWrapperClass._CreateWrapper this\r\n" +
            "		pluginInstance = c.CreateInstance cid[1] cid[2] pluginDefinitionFile refMakerWrapper\r\n" +
            "		pluginInstance_GetValue = pluginInstance.GetValue\r\n" +
            "		pluginGraph = pluginDefinitionFile\r\n" +
            "		pluginGraphDependencies = #(<<XmlFiles>>)\r\n\r\n" +
            "		-- value wrapper local initializations\r\n" +
            "<<InitializeLocals>>\r\n" +
            "	)\r\n\r\n" +
            "	on create do \r\n" +
            "	(\r\n" +
            "		initialize()\r\n" +
            "	)\r\n\r\n" +
            "	on clone fromObj do \r\n" +
            "	(\r\n" +
            "		initialize()\r\n" +
            "	)\r\n\r\n" +
            "	on load do \r\n" +
            "	(\r\n" +
            "		initialize()\r\n" +
            "	)\r\n\r\n" +
            "	on update do \r\n" +
            "	(\r\n" +
            "		initialize()\r\n" +
            "	)\r\n\r\n" +
            "<<UIDefs>>\r\n\r\n" +
            "<<EditGraphRollout>>\r\n\r\n" +
            "	fn GetValueFunction = (\r\n" +
            "		--evaluate the graph\r\n" +
            "		local _res = <<ReturnValueInitialize>>\r\n" +
            "<<PreInvokeSetLocals>>\r\n" +
            "		if (PreInvokeMethod != undefined ) then PreInvokeMethod()\r\n" +
            "		local args = dotnet_ValueToDotNetObject <<ArgsArray>> argsType\r\n" +
            "		local v = pluginInstance_GetValue (currentTime as integer) args\r\n" +
            "		<<ControllerReturnValueAssignment>>\r\n" +
            "<<PostInvokeSetLocals>>\r\n" +
            "		if (PostInvokeMethod != undefined ) do _res = (PostInvokeMethod _res)\r\n" +
            "		_res\r\n" +
            "	)\r\n\r\n" +
            "	on getValue do\r\n" +
            "	(\r\n" +
            "		--evaluate the graph		\r\n" +
            "		RunSimLoop getValueFunction\r\n" +
            "	)\r\n" +
            ")\r\n";

        /// <summary>
        /// MAXScript template text used when created a Shape Viper3dsMax plugin
        /// </summary>
        private static string MAXScriptShapePluginTemplate =
            "plugin simpleSpline <<MAXScriptName>>\r\n" +
            "	name:\"<<UIName>>\"\r\n" +
            "	classID:#(<<ClassIdHigh>>, <<ClassIdLow>>)\r\n" +
            "	category:\"<<Category>>\"\r\n" +
            "	usePBValidity:<<UsePBValidity>>\r\n" +
            "(\r\n" +
            "	local pluginDefinitionFile -- the plugin definition file\r\n" +
            "	local pluginInstance -- the plugin instance created from the plugin definition\r\n" +
            "	local _shapeWrapper -- the dotnet wrapper around our shape pointer\r\n" +
            "	local argsType = dotNetClass \"System.Object[]\" -- used when creating args array\r\n" +
            "	local dotnet_ValueToDotNetObject = dotnet.ValueToDotNetObject\r\n" +
            "	local tmHandler\r\n" +
            "	local owningNode\r\n" +
            "	--simulation locals\r\n" +
            "	local _lastTime = 0.0\r\n" +
            "	local interactiveMode = false\r\n\r\n" +
            "	-- function wrappers\r\n" +
            "	local _shapeWrapper_SetValue\r\n" +
            "	local pluginInstance_UpdateShape\r\n\r\n" +
            "	-- value wrapper local and function wrapper declarations\r\n" +
            "<<DeclareLocals>>\r\n\r\n" +
            "    parameters main rollout:params\r\n" +
            "	(\r\n" +
            "<<ParamDefs>>\r\n" +
            "		_dummy type:#boolean invisibleInTV:true -- this exists to enable easy invalidation of the object\r\n" +
            "		pluginGraph type:#filename assettype:#MaxCreationGraph readOnly:true enumAsAsset:true \r\n" +
            "		pluginGraphDependencies type:#filenametab assettype:#MaxCreationGraph readOnly:true enumAsAsset:true tabSize:0 tabSizeVariable:true\r\n" +
            "	)\r\n\r\n" +
            "<<SimParams>>\r\n\r\n" +
            "<<SimLoopFunction>>\r\n\r\n" +
            "	fn initialize = \r\n" +
            "	(\r\n" +
            "		pluginDefinitionFile = @\"<<XmlFile>>\"\r\n" +
            "		local c = dotNetClass \"Viper3dsMaxBridge.ShapePluginInstance\"\r\n" +
            "		local cid = this.classId\r\n" +
            "		local refMakerWrapperClass = dotnetclass \"Autodesk.Max.MaxPlus.ReferenceMaker\"\r\n" +
            "		local _pluginOwner = refMakerWrapperClass._CreateWrapper this\r\n" +
            "		pluginInstance = c.CreateInstance cid[1] cid[2] pluginDefinitionFile _pluginOwner\r\n" +
            "		pluginInstance_UpdateShape = pluginInstance.UpdateShape\r\n" +
            "		local shapeWrapperClass = dotnetclass \"Autodesk.Max.MaxPlus.BezierShape\"\r\n" +
            "		_shapeWrapper = shapeWrapperClass._CreateWrapper undefined\r\n" +
            "		_shapeWrapper_SetValue = _shapeWrapper._SetValue\r\n" +
            "		pluginGraph = pluginDefinitionFile\r\n" +
            "		pluginGraphDependencies = #(<<XmlFiles>>)\r\n\r\n" +
            "		-- value wrapper local initializations\r\n" +
            "<<InitializeLocals>>\r\n" +
            "	)\r\n\r\n" +
            "	on create do \r\n" +
            "	(\r\n" +
            "		initialize()\r\n" +
            "	)\r\n\r\n" +
            "	on clone fromObj do \r\n" +
            "	(\r\n" +
            "		initialize()\r\n" +
            "	)\r\n\r\n" +
            "	on load do \r\n" +
            "	(\r\n" +
            "		initialize()\r\n" +
            "	)\r\n\r\n" +
            "	on update do \r\n" +
            "	(\r\n" +
            "		initialize()\r\n" +
            "	)\r\n\r\n" +
            "	fn installTMHandler theNode =\r\n" +
            "	(\r\n" +
            "		owningNode = theNode\r\n" +
            "		if (tmHandler == undefined and owningNode != undefined) then ( tmHandler = when transform owningNode changes do ( _dummy = not _dummy ))\r\n" +
            "	)\r\n\r\n" +
            "	on postload do\r\n" +
            "	(\r\n" +
            "		installTMHandler(refs.dependentnodes this firstonly:true)\r\n" +
            "	)\r\n\r\n" +
            "	on attachedToNode theNode do\r\n" +
            "	(\r\n" +
            "		installTMHandler(theNode)\r\n" +
            "	)\r\n\r\n" +
            "	tool create \r\n" +
            "	(\r\n" +
            "		on mousePoint click do \r\n" +
            "		(\r\n" +
            "			case click of \r\n" +
            "			(\r\n" +
            "				1: nodeTM.translation = gridPoint\r\n" +
            "				2: #stop\r\n" +
            "			) \r\n" +
            "		) \r\n" +
            "	) \r\n\r\n" +
            "<<UIDefs>>\r\n\r\n" +
            "<<EditGraphRollout>>\r\n\r\n" +
            "	fn transformGetter = \r\n" +
            "	(\r\n" +
            "		if(isValidNode(owningNode)) then owningNode.Transform else matrix3 1\r\n" +
            "	)\r\n\r\n" +
            "	fn updateShape = \r\n" +
            "	(\r\n" +
            "        if (pluginInstance == undefined) then ( return undefined )\r\n" +
            "		local args = dotnet_ValueToDotNetObject <<ArgsArray>> argsType\r\n" +
            "		pluginInstance_UpdateShape (currentTime as integer) _shapeWrapper args\r\n" +
            "		ok\r\n" +
            "	)\r\n\r\n" +
            "	on buildShape do\r\n" +
            "	(\r\n" +
            "<<PreInvokeSetLocals>>\r\n" +
            "		if (PreInvokeMethod != undefined ) then PreInvokeMethod()\r\n" +
            "        _shapeWrapper_SetValue BezierShape\r\n" +
            "		RunSimLoop updateShape\r\n" +
            "		_shapeWrapper_SetValue undefined\r\n" +
            "<<PostInvokeSetLocals>>\r\n" +
            "		if (PostInvokeMethod != undefined ) then PostInvokeMethod()\r\n" +
            "		ok\r\n" +
            "	)\r\n\r\n" +
            ")\r\n";

        /// <summary>
        /// Generates the MAXScript plugin definition.
        /// </summary>
        /// <param name="asset">The Viper MAXScript asset used to generate the MAXScript.</param>
        /// <returns>The MAXScript.</returns>
        public static string Generate(ProceduralAsset asset)
        {
            // Each asset type maps to exactly one template. All eight controller types share the
            // controller template, and TemplateToMAXScript later fills in their MAXScript
            // superclass, .NET class and return-value conversion. Any type without a case here
            // throws the resource message instead of returning partial script.
            switch (asset.Type)
            {
                case ProceduralAsset.AssetType.Geometry:
                    return TemplateToMAXScript(MAXScriptGeometryPluginTemplate, asset);
                case ProceduralAsset.AssetType.Utility:
                    return TemplateToMAXScript(MAXScriptUtilityTemplate, asset);
                case ProceduralAsset.AssetType.Modifier:
                    return TemplateToMAXScript(MAXScriptModifierPluginTemplate, asset);
                case ProceduralAsset.AssetType.MAXScriptFunction:
                    return TemplateToMAXScript(MAXScriptFunctionTemplate, asset);
                case ProceduralAsset.AssetType.ControllerFloat:
                case ProceduralAsset.AssetType.ControllerColor:
                case ProceduralAsset.AssetType.ControllerPoint3:
                case ProceduralAsset.AssetType.ControllerPoint4:
                case ProceduralAsset.AssetType.ControllerPosition:
                case ProceduralAsset.AssetType.ControllerRotation:
                case ProceduralAsset.AssetType.ControllerScale:
                case ProceduralAsset.AssetType.ControllerTransform:
                    return TemplateToMAXScript(MAXControllerPluginTemplate, asset);
                case ProceduralAsset.AssetType.Shape:
                    return TemplateToMAXScript(MAXScriptShapePluginTemplate, asset);
                default:
                    throw new Exception(Resource.MAXScriptCannotBeCreated);
            }
        }

        /// <summary>
        /// Properly formats strings for use as MAXScript identifiers, such as a global or variable
        /// </summary>
        /// <param name="s">The string to format.</param>
        /// <param name="global_scope">Whether the identifer will be put into the global scope or not.</param>
        /// <returns>The string properly formatted for use as a MAXScript identifier.</returns>
        public static string ToMAXScriptIdentifier(string s, bool global_scope = false)
        {
            // The identifier is built in up to three stages: formatting, optional quoting, and
            // keyword escaping. When global_scope is set, a fourth stage may add a numeric suffix.
            string result = Main.FormatForMaxscript(s);

            // The digit test looks at the caller's original string, not the formatted result, so s
            // must be non-empty or indexing s[0] throws. A formatted result of 3dOffset becomes
            // '3dOffset', the single-quoted form MAXScript accepts for names that start with a
            // digit.
            if (Char.IsNumber(s[0]))
            {
                result = "'" + result + "'";
            }
            
            // The keyword check runs after any quoting, on the final text. A result equal to a
            // parser keyword such as for is returned as _for.
            if (Core.IsMAXScriptParserKeyword(result))
            {
                result = result.Insert(0, "_");
            }

            // if an identifier will be created in the global scope, we need to make sure it doesn't already
            // exist as something that already can't updated
            if (global_scope && !Core.IsGlobalVariableNameSettable(result))
            {
                // The search tries result_1, then result_2, and so on up to result_9999, and keeps
                // the first name the core reports as settable. If none of the 9999 candidates is
                // settable, the unsuffixed name is returned unchanged. For example, an unsettable
                // global box with a settable box_1 yields box_1.
                for (int i = 1; i < 10000; ++i)
                {
                    string new_result = result + "_" + i.ToString();
                    if(Core.IsGlobalVariableNameSettable(new_result))
                    {
                        result = new_result;
                        break;
                    }
                }
            }

            // The generated plugin, utility and function names come from here with global_scope
            // true. Parameter and local names pass false, so they are never suffixed.
            return result;
        }

        /// <summary>
        /// Escapes a string used in Maxscript
        /// </summary>
        /// <param name="s">The string to escape.</param>
        /// <returns>The escaped string.</returns>
        public static string SanitizeStringForMaxscript(string s)
        {
            // Backslashes must be doubled before quotes are escaped. Otherwise the backslash added
            // in front of each quote would itself be doubled. Traced: a"b\c becomes a"b\\c, then
            // a\"b\\c, which MAXScript reads back as the original text inside a double-quoted
            // literal.
            s = s.Replace("\\", "\\\\");
            s = s.Replace("\"", "\\\"");
            return s;
        }

        /// <summary>
        /// Populates the MAXScript template with appropriate names, UI definitions, and value definitions.
        /// </summary>
        /// <param name="template">The MAXScript template as a string.</param>
        /// <param name="asset">The Viper MAXScript asset used to populate the MAXScript.</param>
        /// <returns>The populated MAXScript.</returns>
        private static string TemplateToMAXScript(string template, ProceduralAsset asset)
        {
            // A non-blank custom UI string from the graph replaces the standard rollout entirely,
            // as the UIDefs branch below shows.
            string CustomUI = asset.Graph.CustomUI;
            // The order of this list is the positional order of arguments passed to the .NET
            // Execute, UpdateMesh, UpdateShape and GetValue calls. Every fragment that maps to
            // arguments must therefore walk the same list in the same order.
            List<ViperInputNode> parameters = asset.Graph.RootNode.GraphInputNodes;
            // Regular parameters get parameter-block entries and UI controls. Implicit ones, such
            // as time or transforms, are supplied by the script itself and get neither. Array
            // parameters are selected separately and can also appear in either of the other two
            // lists.
            List<ViperInputNode> regularParams = parameters.Where(x => !(x.Op is ViperImplicitParameterBaseOp)).ToList();
            List<ViperInputNode> implicitParams = parameters.Where(x => (x.Op is ViperImplicitParameterBaseOp)).ToList();
            List<ViperInputNode> arrayParams = parameters.Where(x => (x.Op is ViperArrayParameterBaseOp)).ToList();

            // ArgsArray lists every input, implicit ones included, as a MAXScript array literal.
            // Traced for inputs count (Int32) and offset (Vector3) on a Geometry asset, it yields
            // #(count, offsetWrapper).
            string ArgsArray = "#(" + string.Join(", ", parameters.Select(p => ConstructArg(p, asset.Type))) + ")";
            // Utilities have no parameter block, so their argument expressions read straight from
            // rollout controls instead of from parameter names.
            string UtilityArgsArray = "#(" + string.Join(", ", parameters.Select(ConstructUtilityArg)) + ")";
            // Definitions are joined with bare newlines and dropped into the parameters block
            // after the template's own _dummy and pluginGraph entries.
            string ParamDefs = string.Join("\n", regularParams.Select(ConstructParamDef));
            string ParamUIDefs = string.Join("\n", regularParams.Select(p => ConstructParamUIDef(p, asset.Type)));
            // The open/close handlers maintain the paramsOpen flag. That flag is needed only where
            // parameter set handlers touch rollout controls: arrays, Vector3 parameters using the
            // Parameter: Vector3 op, and string parameters. Otherwise the placeholder becomes an
            // empty string.
            string RolloutParamsHandlers = (arrayParams.Any() || regularParams.Any(n => n.Op.Identifier == "Parameter: Vector3" || n.InputType.Name == "String"))
                ? MAXScriptRolloutParamsHandlersTemplate : "";
            // Open-handler code covers every regular parameter, dispatching arrays to the array
            // helper. Close-handler code is produced only by array parameters.
            string RolloutParamsOpen = String.Join("\n", regularParams.Select(ViperToMAXScript.RolloutParamsOpen));
            string RolloutParamsClose = String.Join("\n", arrayParams.Select(ArrayParamToMXS.RolloutParamsClose));

            string UIDefs = "";
            // Custom UI text is used exactly as supplied, so it must define its own rollout named
            // params, which the parameters blocks reference through rollout:params. The standard
            // path builds that rollout from MAXPluginStandardUITemplate.
            if (!string.IsNullOrWhiteSpace(CustomUI))
                UIDefs = string.Join("\n", CustomUI);
            else
            {
                // MAXScriptFunction has no case here, so its UIDefs stays empty; the function
                // template has no UIDefs placeholder anyway. Utilities get bare control
                // definitions because the utility body is itself the rollout.
                switch (asset.Type)
                {
                    case ProceduralAsset.AssetType.Utility:
                        UIDefs = string.Join("\n", MAXScriptUtilityPluginStandardUITemplate);
                        break;
                    case ProceduralAsset.AssetType.Geometry:
                    case ProceduralAsset.AssetType.Modifier:
                    case ProceduralAsset.AssetType.ControllerFloat:
                    case ProceduralAsset.AssetType.ControllerColor:
                    case ProceduralAsset.AssetType.ControllerPoint3:
                    case ProceduralAsset.AssetType.ControllerPoint4:
                    case ProceduralAsset.AssetType.ControllerPosition:
                    case ProceduralAsset.AssetType.ControllerRotation:
                    case ProceduralAsset.AssetType.ControllerScale:
                    case ProceduralAsset.AssetType.ControllerTransform:
                    case ProceduralAsset.AssetType.Shape:
                        UIDefs = string.Join("\n", MAXPluginStandardUITemplate);
                        break;
                }
            }

            // The MAXScript function wrapper takes its inputs as space-separated positional
            // parameters. They are named with the same identifier formatting that ConstructArg
            // uses, so the arguments array refers back to them. With no inputs the list is empty
            // and _function is declared without parameters.
            string MXSFunctionParams = parameters.Any() ? String.Join(" ", parameters.Select(p => ToMAXScriptIdentifier(p.InputName))) : "";
            // One documentation comment line is emitted per input and placed at the top of the
            // function wrapper struct.
            string MXSFunctionParamDocs = String.Join("", parameters.Select(ConstructArgDoc));
            string DeclareLocals = DeclareLocal(parameters, asset.Type);
            string InitializeLocals = String.Join("", parameters.Select(p => InitializeLocal(p, asset.Type)));
            // Regular inputs pass explicitArg true and implicit ones false. The flag only changes
            // output for utilities, where explicit node and texmap inputs are read from
            // pickbutton.object and mapbutton.map.
            string PreInvokeSetLocals = String.Join("", regularParams.Select(p => PreInvokeSetLocal(p, asset.Type, true)));
            PreInvokeSetLocals += String.Join("", implicitParams.Select(p => PreInvokeSetLocal(p, asset.Type, false)));
            // Only regular inputs get post-call cleanup: clearing mesh wrappers and resetting
            // signal parameters.
            string PostInvokeSetLocals = String.Join("", regularParams.Select(p => PostInvokeSetLocal(p, asset.Type)));

            // The plugin definition file is sometimes used directly by MAXScript so we need to use legacy naming. Unless
            // it is a package, since we need to pre-process the procedural assets before loading them into the plugin
            // definition file.
            string XmlFiles = "";
            // Packages leave the dependency list empty, so pluginGraphDependencies becomes #().
            // Otherwise each dependency's loading file name is emitted as a verbatim MAXScript
            // string. Two dependencies a and b give @"a",@"b".
            if (!asset.IsPackage)
                XmlFiles = string.Join(",", asset.Graph.Dependencies.ToArray().Select(d => "@\"" + d.LoadingFileName + "\""));

            // A blank graph category falls back to the fixed default. Either way the text is
            // escaped because it lands inside a double-quoted category: clause.
            string Category = string.IsNullOrWhiteSpace(asset.Graph.Category) ? "Max Creation Graph" : asset.Graph.Category;
            Category = SanitizeStringForMaxscript(Category);

            string TransformChangedHandler = "";
            // This handler is substituted only into the modifier template's updateMesh, where it
            // installs a single when-transform callback on first use. The callback flips _dummy to
            // invalidate the modifier whenever the node moves.
            if (implicitParams.Any(p => p.Op.Identifier == "Modifier: Matrix"))
                TransformChangedHandler = "		if (tmHandler == undefined) then ( tmHandler = when transform owningNode changes do _dummy = not _dummy )";
            // A graph that reads time needs re-evaluation on every time change, not only when
            // parameter-block values change. For that reason usePBValidity is switched off
            // whenever the Time: Int32 implicit input is present.
            string UsePBValidity = implicitParams.Any(p => p.Op.Identifier == "Time: Int32") ? "false" : "true";

            // Determine return value initialization as appropriate
            string ReturnValueInitialize = "ok";

            // Now build the function for the controller return value
            string Controller_TypeCreator = "";
            // For controllers, these four values fill the plugin superclass, the .NET class
            // created in initialize, the starting value of _res, and the conversion of the .NET
            // result v. For every non-controller type they stay empty, or ok for the initial
            // value.
            string Controller_TypeName = "";
            string ControllerReturnValueAssignment = "";
            switch (asset.Type)
            {
                case ProceduralAsset.AssetType.ControllerFloat:
                    Controller_TypeCreator = "FloatController";
                    Controller_TypeName = typeof(FloatControllerPlugin).ToString();
                    ReturnValueInitialize = "0.0";
                    ControllerReturnValueAssignment = "_res = v";
                    break;
                case ProceduralAsset.AssetType.ControllerColor:
                    Controller_TypeCreator = "ColorController";
                    Controller_TypeName = typeof(ColorControllerPlugin).ToString();
                    ReturnValueInitialize = "Color 0 0 0"; /* returns a color instance kind*/
                    // Color, Point3 and position/scale controllers rebuild the MAXScript value
                    // from the result's X, Y and Z components. Point4 and rotation also read W.
                    ControllerReturnValueAssignment = @"_res = Color v.x v.y v.z";
                    break;
                case ProceduralAsset.AssetType.ControllerPoint3:
                    Controller_TypeCreator = "Point3Controller";
                    Controller_TypeName = typeof(Point3ControllerPlugin).ToString();
                    ReturnValueInitialize = "Point3 0 0 0"; /* returns a point3 instance kind*/
                    ControllerReturnValueAssignment = @"_res = Point3 v.x v.y v.z";
                    break;
                case ProceduralAsset.AssetType.ControllerPoint4:
                    Controller_TypeCreator = "Point4Controller";
                    Controller_TypeName = typeof(Point4ControllerPlugin).ToString();
                    ReturnValueInitialize = "Point4 0 0 0 0"; /* returns a point4 instance kind*/
                    ControllerReturnValueAssignment = @"_res = Point4 v.x v.y v.z v.w";
                    break;
                case ProceduralAsset.AssetType.ControllerPosition:
                    Controller_TypeCreator = "PositionController";
                    Controller_TypeName = typeof(PositionControllerPlugin).ToString();
                    ReturnValueInitialize = "Point3 0 0 0"; /* returns a position instance kind*/
                    ControllerReturnValueAssignment = @"_res = Point3 v.x v.y v.z";
                    break;
                case ProceduralAsset.AssetType.ControllerRotation:
                    Controller_TypeCreator = "RotationController";
                    Controller_TypeName = typeof(RotationControllerPlugin).ToString();
                    ReturnValueInitialize = "Quat 0 0 0 0"; /* returns a rotation instance kind*/
                    ControllerReturnValueAssignment = @"_res = Quat v.x v.y v.z v.w";
                    break;
                case ProceduralAsset.AssetType.ControllerScale:
                    Controller_TypeCreator = "ScaleController";
                    Controller_TypeName = typeof(ScaleControllerPlugin).ToString();
                    ReturnValueInitialize = "Point3 0 0 0"; /* returns a scale instance kind*/
                    ControllerReturnValueAssignment = @"_res = Point3 v.x v.y v.z";
                    break;
                case ProceduralAsset.AssetType.ControllerTransform:
                    Controller_TypeCreator = "TransformController";
                    Controller_TypeName = typeof(TransformControllerPlugin).ToString();
                    ReturnValueInitialize = "Matrix3 1"; /* returns a transform instance kind*/
                    // Each row of the Matrix3 takes the same component from the first three
                    // columns. For example, the fourth row [c1.W,c2.W,c3.W] collects the W
                    // entries, and the fourth column of the .NET matrix is never read.
                    ControllerReturnValueAssignment = "c1 = v.GetColumn 0\n\t\t\tc2 = v.GetColumn 1\n\t\t\tc3 = v.GetColumn 2\n\t\t\t_res = Matrix3 [c1.X,c2.X,c3.X] [c1.Y,c2.Y,c3.Y] [c1.Z,c2.Z,c3.Z] [c1.W,c2.W,c3.W]";
                    // to convert the transform matrix we need to unwrap the columns and regenerate
                    // as the transposed Matrix3 as Autodesk Matrix3's constructors don't take vector3's
                    break;
            }

            // Add initializer if an implicit of matrix3 type called 'transform' is in use
            if (implicitParams.Any(p => p.Op.Identifier == "Transform Controller: Matrix"))
            {
                // The parent-transform implicit input is only meaningful for position, rotation,
                // scale and transform controllers. Any other output type throws, with both
                // identifiers in the message.
                if (!AssetTypeIsTransformController(asset.Type))
                    throw new Exception(string.Format(Resource.WrongImplicitParameterForOutputType, "Transform Controller: Matrix", asset.Graph.RootNode.Op.Identifier));
                // This line is appended after all per-input initializations, as the last statement
                // placed into the initialize function.
                InitializeLocals += "		usesParentTransform = true";
            }

            // The editor rollout is empty unless the asset asks for it, and it references the
            // pluginDefinitionFile local that every plugin template declares.
            string MCGEditorMaxscript = MCGEditorMaxscriptString(asset);

            // Keys are replaced in the dictionary's enumeration order. A value that itself
            // contains a placeholder is filled only if that placeholder's key is processed later.
            // UIDefs brings ParamUIDefs, RolloutParamsHandlers and SimRollout;
            // RolloutParamsHandlers brings RolloutParamsOpen and RolloutParamsClose;
            // SimLoopFunction brings ReturnValueInitialize; SimRollout brings McgArrayStructName.
            // All of these keys currently sit below their containers.
            var replacements = new Dictionary<string, string>
            {
                {"UIDefs",                     UIDefs},
                {"RolloutParamsHandlers",      RolloutParamsHandlers},
                {"MAXScriptName",              ToMAXScriptIdentifier(asset.GraphIdentifier, true)},
                {"UIName",                     asset.DisplayName},
                {"ClassIdLow",                 "0x" + (asset.ClassIdB & (uint.MaxValue >> 1)).ToString("X")},
                {"ClassIdHigh",                "0x" + (asset.ClassIdA & (uint.MaxValue >> 1)).ToString("X")},
                {"ArgsArray",                  ArgsArray},
                {"UtilityArgsArray",           UtilityArgsArray},
                {"MXSFunctionParams",          MXSFunctionParams},
                {"MXSFunctionParamDocs",       MXSFunctionParamDocs},
                {"ParamDefs",                  ParamDefs},
                {"ParamUIDefs",                ParamUIDefs},
                {"DeclareLocals",              DeclareLocals},
                {"InitializeLocals",           InitializeLocals},
                {"PreInvokeSetLocals",         PreInvokeSetLocals},
                {"PostInvokeSetLocals",        PostInvokeSetLocals},
                {"XmlFile",                    asset.FileName},
                {"XmlFiles",                   XmlFiles},
                {"Category",                   Category},
                {"TransformChangedHandler",    TransformChangedHandler},
                {"UsePBValidity",              UsePBValidity},
                {"ParamsRolloutName",          Resource.ParamsRolloutName},
                {"MAXControllerPluginName",    Controller_TypeCreator},
                {"ViperControllerPluginName",  Controller_TypeName},
                {"SimParams",                  SimParams(asset)},
                {"SimRollout",                 SimRollout(asset)},
                {"SimLoopFunction",            SimLoopFunction(asset)},
                {"ReturnValueInitialize",      ReturnValueInitialize},
                {"ControllerReturnValueAssignment", ControllerReturnValueAssignment},

                {"RolloutParamsOpen",          RolloutParamsOpen},
                {"RolloutParamsClose",         RolloutParamsClose},

                // Procedural Content Actions
                {"McgArrayStructName",         GetMcgStructName()},
                {"EditGraphRollout",           MCGEditorMaxscript},
            };

            // Any placeholder the template uses but this dictionary lacks survives substitution
            // and makes PopulateTemplate throw.
            return PopulateTemplate(template, replacements);
        }

        /// <summary>
        /// Given a MAXScript template and a list of key=>value pairs populate the template by replacing
        /// key with value.
        /// </summary>
        /// <param name="template">The MAXScript template as a string</param>
        /// <param name="replacements">Dictionary containing keys that should be replaced in template by
        /// values.</param>
        /// <returns>The MAXscript.</returns>
        public static string PopulateTemplate(string template, Dictionary<string, string> replacements)
        {
            // Replace keywords
            var result = ReplaceKeywords(template, replacements);

            // Throw an exception if template stil has "<<something>>" in it
            if (result.Contains("<<")) {
                // Any remaining `<<` counts as a failure, including text brought in by substituted
                // values such as custom UI or display names. The code only cuts a short excerpt
                // for the message.
                var start = result.IndexOf("<<");
                // If no `>>` exists, IndexOf returns -1, so end becomes 1. That is normally below
                // start, which triggers the ten-character extension below.
                var end = result.IndexOf(">>") + 2;

                if (end < start)
                    end = start + 10; // extend by 10 characters to add more context to log message

                // Clamping to the last index keeps Substring within range. Traced: a stray `<<`
                // found 4 characters before the end with no `>>` gives end = start+10, clamped to
                // Length-1, so the excerpt is 3 characters long.
                if (end >= result.Length)
                    end = result.Length - 1;

                var error_context = result.Substring(start, end - start);

                throw new Exception(Resource.TemplateUmproperlyParsed + " " + error_context);
            }

            return result;
        }

        /// <summary>
        /// Given a template description string replaces "<<key>>" in the string with the
        /// value for key in a replacements string.
        /// </summary>
        /// <param name="template">A string description used to describe a template used to create
        /// MAXScript strings.</param>
        /// <param name="replacements">A dictionary containing keys, that should be replaced by
        /// values in the template string.</param>
        /// <returns>The populated template string.</returns>
        private static string ReplaceKeywords(string template, Dictionary<string, string> replacements)
        {
            foreach (string replacement in replacements.Keys)
            {
                // Every occurrence of each key is replaced. A placeholder whose key is absent is
                // left untouched for PopulateTemplate to detect.
                template = template.Replace("<<" + replacement + ">>", replacements[replacement]);
            }

            return template;
        }

        /// <summary>
        /// Returns the MAXScript global name of the Procedural Content Actions MCGArrays
        /// MAXScript as a string.
        /// </summary>
        /// <returns></returns>
        public static string GetMcgStructName()
        {
            // The generated script calls this global struct for asset tooltips, file picking and
            // sim button text. The string-parameter EditText handlers in ConstructParamUIDef write
            // the same name literally, so both must change together.
            return "mcgOps";
        }

        public static string GetStringParamName(string mxsName)
        {
            // The EditText control gets a suffixed name so it can coexist with the parameter of
            // the bare name. For example, label yields the control label_EditText.
            return mxsName + "_EditText";
        }

        public static void ValidateParameterMinMaxDefaultValues<T>(string paramName, T minVal, T maxVal, T defVal)
            where T : IComparable<T>
        {
            // The range must satisfy min <= default <= max, with equal bounds allowed. Traced: min
            // 0, max 10 and default 11 fails the second test and throws, naming the parameter and
            // all three values.
            if (minVal.CompareTo(maxVal) > 0)
                throw new Exception(string.Format(Resource.ParameterMinValGreaterThanMaxVal, paramName, minVal, maxVal));
            if ((minVal.CompareTo(defVal) > 0) || (maxVal.CompareTo(defVal) < 0))
                throw new Exception(string.Format(Resource.ParameterDefValueNotInMinMaxRange, paramName, defVal, minVal, maxVal));
        }

        public static float StringToFloat(string stringVal, float defaultVal)
        {
            // A null or empty string returns the supplied default untouched. Any other text must
            // parse under invariant culture, so "1.5" works in every locale. "1,5" throws, because
            // NumberStyles.Float allows no group separators.
            float result = defaultVal;
            if (!string.IsNullOrEmpty(stringVal) &&
                !float.TryParse(stringVal, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out result))
                throw new Exception(string.Format(Resource.NotAValidFloatingPointValue, stringVal));
            return result;
        }

        private static int StringToInt(string stringVal, int defaultVal)
        {
            // The same rule as StringToFloat, for integers: null or empty gives the default, and
            // "2.0" or "1e3" throws because NumberStyles.Integer permits neither a decimal point
            // nor an exponent.
            int result = defaultVal;
            if (!string.IsNullOrEmpty(stringVal) &&
                !int.TryParse(stringVal, NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out result))
                throw new Exception(string.Format(Resource.NotAValidIntegerValue, stringVal));
            return result;
        }

        public static bool StringToBool(string stringVal, bool defaultVal)
        {
            bool result = defaultVal;
            // bool.TryParse accepts only the words true and false, case-insensitively and with
            // surrounding whitespace. "1" or "yes" throws.
            if (!string.IsNullOrEmpty(stringVal) &&
                !bool.TryParse(stringVal, out result))
                throw new Exception(string.Format(Resource.NotAValidBooleanValue, stringVal));
            return result;
        }

        public static Vector3 StringToVector3(string stringVal, Vector3 defaultVal)
        {
            // Only the exact empty string returns the default here, unlike the scalar converters,
            // which also treat null as empty.
            if (stringVal == "")
                return defaultVal;

            try
            {
                // Every failure inside the try, whether from ParseFloats or from the count check,
                // is caught and rethrown with the same message. Callers therefore see one uniform
                // error for any unparseable vector text.
                List<float> floatVals = ViperConstant.ParseFloats(stringVal, () => new Exception(string.Format(Resource.UnableToParseVector3DefaultValue, stringVal)));

                // Exactly three floats are required. Two or four values are rejected rather than
                // padded or truncated.
                if (floatVals.Count != 3)
                    throw new Exception(string.Format(Resource.UnableToParseVector3DefaultValue, stringVal));

                return new Vector3(floatVals[0], floatVals[1], floatVals[2]);
            }
            catch (Exception)
            {
                throw new Exception(string.Format(Resource.UnableToParseVector3DefaultValue, stringVal));
            }
        }

        /// <summary>
        /// The returned code runs inside the params rollout's open handler. It copies values into
        /// controls that have no ui: binding to the parameter, namely the Vector3 spinners and the
        /// string EditText. Bound scalar types return nothing.
        /// </summary>
        private static string RolloutParamsOpen(ViperInputNode inputNode)
        {
            if (inputNode.Op is ViperArrayParameterBaseOp)
                return ArrayParamToMXS.RolloutParamsOpen(inputNode);

            Type inputType = inputNode.InputType;

            string propName = ToMAXScriptIdentifier(inputNode.InputName);

            string indent = "			";

            switch (inputType.Name)
            {
                case "Int32":
                case "INode":
                case "Double":
                case "Single":
                case "Boolean":
                case "Texmap":
                    return "";
                case "Vector3":
                    // Only the Parameter: Vector3 op gets spinners, so other Vector3 ops, such as
                    // colors using a colorpicker bound through ui:, need no syncing.
                    if (inputNode.Op.Identifier == "Parameter: Vector3")
                        return String.Format("{0}{1}_XSpinner.value = {1}.X\n{0}{1}_YSpinner.value = {1}.Y\n{0}{1}_ZSpinner.value = {1}.Z\n", indent, propName);
                    return "";
                case "String":
                    // Asset parameters refresh their picker button's tooltip through the helper
                    // struct. Plain strings copy the parameter into the EditText control.
                    if (inputNode.Op.Identifier == "Parameter: Asset")
                        return String.Format("{0}{1}.AssetParamSetToolTip paramsOpen {2} {2}_UI\n", indent, GetMcgStructName(), propName);
                    return String.Format("{0}{1}.Text = {2}\n", indent, GetStringParamName(propName), propName);
            }

            // Unlisted input types throw, naming the op identifier rather than the .NET type name.
            throw new Exception(String.Format(Resource.UnableToConstructParameterDefinitionForThisType, inputNode.Op.Identifier));
        }

        private static string ConstructParamDef(ViperInputNode inputNode)
        {
            // The result is one or more lines inside the parameters block, each bound to a rollout
            // control of the same name through ui:, or carrying a set handler for unbound types.
            if (inputNode.Op is ViperArrayParameterBaseOp)
                return ArrayParamToMXS.ConstructParamDef(inputNode);

            Type inputType = inputNode.InputType;


            string propName = ToMAXScriptIdentifier(inputNode.InputName);
            string indent = "		";
            switch (inputType.Name)
            {
                case "Int32":
                    {
                        // An empty default yields the fallback, giving a line such as count
                        // ui:count default:1 type:#integer animatable:true.
                        int defaultVal = StringToInt(inputNode.DefaultValue, DefaultIntDefValue);
                        return String.Format(NumberFormatInfo.InvariantInfo,
                                             "{0}{1} ui:{1} default:{2} type:#integer animatable:true",
                                             indent, propName, defaultVal);
                    }
                case "INode":
                    return String.Format("{0}{1} ui:{1} type:#node useNodeOsValidity:true useNodeTmValidity:true", indent, propName);
                case "Double":
                case "Single":
                    {
                        // Invariant formatting keeps the default's decimal point a period.
                        // SystemUnits selects #worldUnits, so the value is shown and stored in
                        // scene units.
                        float defaultVal = StringToFloat(inputNode.DefaultValue, DefaultFloatDefValue);
                        return String.Format(NumberFormatInfo.InvariantInfo,
                                             "{0}{1} ui:{1} default:{2} type:{3} animatable:true",
                                             indent, propName, defaultVal, inputNode.SystemUnits ? "#worldUnits" : "#float");
                    }
                case "Boolean":
                    // A signal becomes a separate non-animatable boolean named with the _Signal
                    // suffix, bound to the button named after the input. It starts false whatever
                    // default the node declares.
                    if (inputNode.Op.Identifier == "Parameter: Signal")
                        return String.Format("{0}{1}_Signal ui:{1} default:false type:#boolean animatable:false", indent, propName);
                    else
                    {
                        bool defaultVal = StringToBool(inputNode.DefaultValue, DefaultBoolDefValue);
                        return String.Format("{0}{1} ui:{1} default:{2} type:#boolean animatable:true",
                                             indent, propName, defaultVal);
                    }
                case "Texmap":
                    return String.Format("{0}{1} ui:{1} type:#textureMap", indent, propName);
                case "Vector3":
                    {
                        if (inputNode.Op.Identifier == "Parameter: Color")
                        {
                            Vector3 defaultVal = StringToVector3(inputNode.DefaultValue, DefaultVector3DefValue);
                            // Colors are stored in the graph as 0 to 1 and in MAXScript as 0 to
                            // 255. Each channel is multiplied, then truncated by the int cast.
                            // Traced: 0.5,1,0 gives 127.5,255,0, emitted as (color 127 255 0).
                            defaultVal = defaultVal * 255; // convert from 0 - 1 to 0 - 255;
                            return String.Format("{0}{1} ui:{1}_ColorPicker type:#color default:(color {2} {3} {4})", indent, propName, (int)defaultVal.X,
                                                 (int)defaultVal.Y,
                                                 (int)defaultVal.Z);
                        }
                        else
                        {
                            // Non-color vectors get a point3 parameter without a ui: binding,
                            // because three separate spinners represent them. The set handler
                            // mirrors each assignment into the spinners only while the rollout is
                            // open.
                            Vector3 defaultVal = StringToVector3(inputNode.DefaultValue, DefaultVector3DefValue);
                            // maxscript vector3 parameters don't get assigned in the order specified by the user
                            // so we create an OnParamSet for each vector parameter and capture the result as
                            // to just call execute
                            return String.Format(NumberFormatInfo.InvariantInfo,
                                                 @"{0}{1} type:#point3 default:[{2},{3},{4}]
{0}on {1} set val do 
{0}( 
{0}	if paramsOpen then (
{0}		this.params.{1}_XSpinner.value = val.X
{0}		this.params.{1}_YSpinner.value = val.Y
{0}		this.params.{1}_ZSpinner.value = val.Z 
{0}	)
{0})", indent, propName, defaultVal.X, defaultVal.Y, defaultVal.Z);
                        }
                    }
                case "String":
                    // Asset paths are filename parameters tagged as assets, so they are enumerated
                    // with the scene's assets. Their set handler refreshes the picker's tooltip.
                    if (inputNode.Op.Identifier == "Parameter: Asset")
                        return String.Format("{0}{1} type:#filename assettype:#Other enumAsAsset:true\n{0}on {1} set val do ( {2}.AssetParamSetToolTip paramsOpen {1} this.params.{1}_UI )", indent, propName, GetMcgStructName());
                    // The default is escaped because it lands inside a double-quoted literal. The
                    // set handler pushes new values into the EditText only when paramsOpen is
                    // true.
                    return String.Format(@"{0}{1} type:#string default:""{2}""
{0}on {1} set val do ( if paramsOpen then (this.params.{3}.text = {1}) )", indent, propName, SanitizeStringForMaxscript(inputNode.DefaultValue), GetStringParamName(propName));
            }
            // Types outside this switch throw, naming the .NET type name.
            throw new Exception(String.Format(Resource.UnableToConstructParameterDefinitionForThisType, inputType.Name));
        }

        private static string ConstructArgDoc(ViperInputNode node)
        {
            // Only the one-line type comment emitted into the function wrapper is built here,
            // translating .NET type names into MAXScript-facing names. Unmapped types, such as
            // Boolean or String, appear under their .NET name.
            string paramName = node.InputName;
            Type inputType = node.InputType;

            string propName = ToMAXScriptIdentifier(paramName);
            string inputTypeName = inputType.Name;
            switch (inputType.Name)
            {
                case "Texmap":
                    inputTypeName = "MAXTexmap";
                    break;
                case "INode":
                    inputTypeName = "MAXNode";
                    break;
                case "ReferenceMaker":
                    inputTypeName = "ReferenceMaker";
                    break;
                case "TriMesh":
                    inputTypeName = "Mesh";
                    break;
                case "BoundingBox":
                    inputTypeName = "Box3";
                    break;
                case "Matrix":
                    inputTypeName = "Matrix3";
                    break;
                case "Vector3":
                    inputTypeName = "Point3";
                    break;
                case "Single":
                    inputTypeName = "Float";
                    break;
                case "Int32":
                    inputTypeName = "Integer";
                    break;
            }
            // Traced for an input named radius of type Single, the output is `-- param: radius  -
            // type: Float` followed by a newline.
            return string.Format("	-- param: {0}  - type: {1}\n", propName, inputTypeName);
        }

        private static string ConstructParamUIDef(ViperInputNode inputNode, ProceduralAsset.AssetType assetType)
        {
            // The controls built here go into the params rollout for plugins or straight into the
            // utility body. Their names must match the ui: names written by ConstructParamDef.
            if (inputNode.Op is ViperArrayParameterBaseOp)
                return ArrayParamToMXS.ConstructUIDef(inputNode);

            Type inputType = inputNode.InputType;
            string propName = ToMAXScriptIdentifier(inputNode.InputName);

            bool isUtility = assetType == ProceduralAsset.AssetType.Utility;
            // Both choices are tab characters: one tab for controls at utility-body level, and two
            // for controls nested inside the plugin's params rollout.
            string indent = isUtility ? "\t" : "		";

            switch (inputType.Name)
            {
                case "Int32":
                    {
                        int minVal = StringToInt(inputNode.MinValue, DefaultIntMinValue);
                        int maxVal = StringToInt(inputNode.MaxValue, DefaultIntMaxValue);
                        int defaultVal = StringToInt(inputNode.DefaultValue, DefaultIntDefValue);
                        // Validation runs on the resolved values. A node giving only min 5 gets
                        // max 1000 and default 1, and so throws because the default falls below
                        // min.
                        ValidateParameterMinMaxDefaultValues(propName, minVal, maxVal, defaultVal);

                        // With no values supplied the spinner reads range:[-1000, 1000, 1], in
                        // MAXScript's min, max, initial order.
                        return String.Format(NumberFormatInfo.InvariantInfo, "{0}spinner {1} \"{2}\" range:[{3}, {4}, {5}] type:#integer",
                                             indent, propName, SanitizeStringForMaxscript(inputNode.InputName), minVal, maxVal, defaultVal);
                    }
                case "INode":
                    // The right-click handler clears the picked node, which is the only way to
                    // return the input to undefined from the UI.
                    return string.Format("{0}pickbutton {1} \"{2}\" autodisplay:true type:#node toolTip:\"{2}\" width:140\n{0}on {1} rightclick do ( {1}.object = undefined; )", indent, propName, SanitizeStringForMaxscript(inputNode.InputName));
                case "Double":
                case "Single":
                    {
                        float minVal = StringToFloat(inputNode.MinValue, DefaultFloatMinValue);
                        float maxVal = StringToFloat(inputNode.MaxValue, DefaultFloatMaxValue);
                        float defaultVal = StringToFloat(inputNode.DefaultValue, DefaultFloatDefValue);
                        ValidateParameterMinMaxDefaultValues(propName, minVal, maxVal, defaultVal);

                        return String.Format(NumberFormatInfo.InvariantInfo,
                                             "{0}spinner {1} \"{2}\" range:[{3}, {4}, {5}] type:{6}",
                                             indent, propName, SanitizeStringForMaxscript(inputNode.InputName), minVal, maxVal, defaultVal, inputNode.SystemUnits ? "#worldUnits" : "#float");
                    }
                case "Boolean":
                    // The button is named after the input and sets the _Signal parameter.
                    // PostInvokeSetLocal resets it after each evaluation, so every press drives
                    // exactly one evaluation with true.
                    if (inputNode.Op.Identifier == "Parameter: Signal")
                        return String.Format("{0}button {1} \"{2}\" width:140\n{0}on {1} pressed do {1}_Signal = true", indent, propName, SanitizeStringForMaxscript(inputNode.InputName));
                    else
                    {
                        bool defaultVal = StringToBool(inputNode.DefaultValue, DefaultBoolDefValue);
                        return String.Format("{0}checkbox {1} \"{2}\" checked:{3}", indent, propName, SanitizeStringForMaxscript(inputNode.InputName), defaultVal);
                    }
                case "Texmap":
                    // Only utilities get the picked handler, which writes the map name onto the
                    // button because there is no parameter block to show it. In plugins the button
                    // is bound to the textureMap parameter instead.
                    string onMapPicked = isUtility ? String.Format(@"
{0}on {1} picked texmap do
{0}(
{0}	{1}.text = texmap as string
{0})", indent, propName)
                        : "";
                    return string.Format(@"{0}mapbutton {1} ""{2}"" width:140 tooltip:""{2}"" {3}", indent, propName, SanitizeStringForMaxscript(inputNode.InputName), onMapPicked);
                case "Vector3":
                    {
                        string parameter;
                        // The picker starts black. For plugins its shown value comes from the
                        // color parameter bound through ui:PROP_ColorPicker in ConstructParamDef.
                        if (inputNode.Op.Identifier == "Parameter: Color")
                            parameter = String.Format("{0}colorpicker {1}_ColorPicker \"{2}\" color:(color 0 0 0) modal:false align:#center\n", indent, propName, SanitizeStringForMaxscript(inputNode.InputName));
                        else
                        {
                            Vector3 defaultVal = StringToVector3(inputNode.DefaultValue, DefaultVector3DefValue);
                            Vector3 minVal = StringToVector3(inputNode.MinValue, DefaultVector3MinValue);
                            Vector3 maxVal = StringToVector3(inputNode.MaxValue, DefaultVector3MaxValue);

                            // Each spinner gets its own axis range, taken from the matching
                            // component of the parsed min, max and default vectors. The defaults
                            // are plus or minus one million and zero, without cross-checking as
                            // scalars do.
                            parameter = String.Format(NumberFormatInfo.InvariantInfo,
                                    @"{0}label {1}_Label ""{2}"" align:#left
{0}spinner {1}_XSpinner range:[{3}, {4}, {5}] width:48 height:16 align:#left across:3
{0}spinner {1}_YSpinner range:[{6}, {7}, {8}] width:48 height:16 align:#left
{0}spinner {1}_ZSpinner range:[{9}, {10}, {11}] width:48 height:16 align:#left
", indent, propName, SanitizeStringForMaxscript(inputNode.InputName), minVal.X, maxVal.X, defaultVal.X, minVal.Y, maxVal.Y, defaultVal.Y, minVal.Z, maxVal.Z, defaultVal.Z);
                            // Utilities read the spinners directly at execute time, so they need
                            // no change handlers.
                            if (isUtility)
                                return parameter;

                            // For plugins, commit each spinner value into the parameter and invalidate the object
                            parameter += String.Format(
                                @"{0}on {1}_XSpinner changed val do ( {1}.X = val ; _dummy = not _dummy )
{0}on {1}_YSpinner changed val do ( {1}.Y = val ; _dummy = not _dummy )
{0}on {1}_ZSpinner changed val do ( {1}.Z = val ; _dummy = not _dummy )
", indent, propName);
                        }
                        return parameter;
                    }
                case "String":
                    // The picker helper returns the chosen file or undefined. The parameter is
                    // assigned only when the result is a new path, which also fires the set
                    // handler that updates the tooltip.
                    if (inputNode.Op.Identifier == "Parameter: Asset")
                        return String.Format(@"{0}button {1}_UI ""{3}"" tooltip:"""" width:140
{0}on {1}_UI pressed do (
{0}	local f = {2}.AssetParamPickFile {1} {1}_UI
{0}	if(f != undefined and f != {1} ) then ( {1} = f )
{0})", indent, propName, GetMcgStructName(), SanitizeStringForMaxscript(inputNode.InputName));
                    // The EditText label is the input name followed by two spaces. Typing calls
                    // the helper on every change, while pressing Enter also commits the text into
                    // the string parameter.
                    return string.Format(@"{0}EditText {1} ""{5}{3}"" text:""{4}"" labelOnTop:true align:#center width:140
{0}on {1} changed arg do ( mcgOps.StringParameterEdit {1} {2} )
{0}on {1} entered arg do (
{0}	{2} = {1}.text
{0}	mcgOps.StringParameterEdit {1} {2}
{0})", indent, GetStringParamName(propName), propName, "  " /* 2 spaces don't fit for some reason. */, SanitizeStringForMaxscript(inputNode.DefaultValue), SanitizeStringForMaxscript(inputNode.InputName));
            }
            // Types outside this switch throw, naming the .NET type name.
            throw new Exception(String.Format(Resource.UnableToConstructParameterUIForThisType, inputType.Name));
        }

        private static string ConstructUtilityArg(ViperInputNode node)
        {
            // An implicit input whose variable is currentTime is passed as the current time in
            // ticks, whatever its name.
            if (node.Op is ViperImplicitParameterBaseOp && ((ViperImplicitParameterBaseOp)node.Op).VariableName == "currentTime")
                return "currentTime.ticks";

            string paramName = node.InputName;
            Type inputType = node.InputType;

            string propName = ToMAXScriptIdentifier(paramName);

            // For arrays, the list name is derived from the op's type name, not from the input
            // name as ConstructArg does.
            if (node.Op is ViperArrayParameterBaseOp)
                return ArrayParamToMXS.GetListName(node.Op.TypeName);

            switch (inputType.Name)
            {
                case "Int32":
                case "Double":
                case "Single":
                    // Argument expressions read the live control state: spinner .value, checkbox
                    // .checked and EditText .Text. Wrapper types pass the wrapper filled by
                    // PreInvokeSetLocal, and asset strings pass the utility local of the input's
                    // name.
                    return propName + ".value";
                case "Texmap":
                case "INode":
                case "ReferenceMaker":
                case "TriMesh":
                case "BoundingBox":
                case "Matrix":
                case "Vector3":
                    return propName + "Wrapper";
                case "Boolean":
                    return propName + ".checked";
                case "String":
                    if (node.Op.Identifier == "Parameter: Asset")
                        return propName;
                    return GetStringParamName(propName) + ".Text";
            }
            // Types outside this switch throw, naming the .NET type name.
            throw new Exception(String.Format(Resource.UnableToConstructUtilityArgumentForThisType, inputType.Name));
        }

        private static bool AssetTypeHasPluginInstance(ProceduralAsset.AssetType assetType, string name)
        {
            switch (assetType)
            {
                // For geometry and modifiers, don't allow override of pluginInstance
                case ProceduralAsset.AssetType.Geometry:
                case ProceduralAsset.AssetType.Modifier:
                case ProceduralAsset.AssetType.ControllerFloat:
                case ProceduralAsset.AssetType.ControllerColor:
                case ProceduralAsset.AssetType.ControllerPoint3:
                case ProceduralAsset.AssetType.ControllerPoint4:
                case ProceduralAsset.AssetType.ControllerPosition:
                case ProceduralAsset.AssetType.ControllerRotation:
                case ProceduralAsset.AssetType.ControllerScale:
                case ProceduralAsset.AssetType.ControllerTransform:
                case ProceduralAsset.AssetType.Shape:
                    // An input literally named pluginInstance on a plugin type is fed the
                    // template's own pluginInstance local. The wrapper, local and pre/post code
                    // for it are skipped, and ConstructArg passes the name as is. Utilities and
                    // function wrappers never take this path.
                    if (name == "pluginInstance")
                        return true;
                    break;
            }
            return false;
        }

        private static bool AssetTypeIsTransformController(ProceduralAsset.AssetType assetType)
        {
            switch (assetType)
            {
                // These four controller kinds receive a parent transform. TemplateToMAXScript
                // requires one of them when the parent-transform implicit input is present, and
                // PreInvokeSetLocal reads parentTransform only for them.
                case ProceduralAsset.AssetType.ControllerPosition:
                case ProceduralAsset.AssetType.ControllerRotation:
                case ProceduralAsset.AssetType.ControllerScale:
                case ProceduralAsset.AssetType.ControllerTransform:
                    return true;
            }

            return false;
        }

        private static string MCGEditorMaxscriptString(ProceduralAsset asset)
        {
            // Assets that don't request the editor rollout get an empty placeholder.
            if (!asset.AddGraphEditorRollout())
                return "";

            // The button opens the graph in the editor bridge only if the definition file still
            // exists on disk. Otherwise it formats the resource message with the path. In quiet
            // mode the message is written to the listener instead of shown in a blocking dialog.
            return
                "	rollout MCG_Editor \"" + Resource.GraphEditorRolloutText + "\"(\r\n		button MCG_Editor_btn \"" + Resource.GraphEditorButtonText + "\"\r\n		on MCG_Editor_btn pressed do\r\n		(\r\n			if (doesFileExist pluginDefinitionFile) then \r\n			(\r\n				geBridge = dotNetClass \"ProceduralContentActions.PCGraphEditorBridge\"\r\n				geBridge.LoadGraph pluginDefinitionFile\r\n			)\r\n			else (\r\n				local msgStream = stringstream \"\"\r\n				format \"" + Resource.MissingToolFileMaxscriptFormat + "\" pluginDefinitionFile to:msgStream\r\n				local msgStr = msgStream as string\r\n				if GetQuietMode() then\r\n					format msgStr\r\n				else\r\n					MessageBox msgStr title: \"" + Resource.MissingToolFileText + "\" beep:false\r\n			)\r\n		)\r\n	)\r\n";
        }


        private static string ConstructArg(ViperInputNode node, ProceduralAsset.AssetType assetType)
        {
            // This gives the argument expression used by all non-utility templates. Its position
            // in ArgsArray must match the input's position in GraphInputNodes.
            if (node.Op is ViperImplicitParameterBaseOp && ((ViperImplicitParameterBaseOp)node.Op).VariableName == "currentTime")
                return "currentTime.ticks";

            string paramName = node.InputName;
            Type inputType = node.InputType;

            string propName = ToMAXScriptIdentifier(paramName);

            // Array inputs pass the list local named from the formatted input name, as declared by
            // the array helper.
            if (node.Op is ViperArrayParameterBaseOp)
                return ArrayParamToMXS.GetListName(propName);

            if (AssetTypeHasPluginInstance(assetType, paramName))
                return String.Format("{0}", propName);

            switch (inputType.Name)
            {
                case "Texmap":
                case "INode":
                case "ReferenceMaker":
                case "TriMesh":
                case "BoundingBox":
                case "Matrix":
                case "Vector3":
                    // Wrapper-backed types pass the MaxPlus wrapper object, not the MAXScript
                    // value. PreInvokeSetLocal must already have called its _SetValue in the same
                    // evaluation.
                    return String.Format("{0}Wrapper", propName);
                case "Boolean":
                    // Signal inputs pass the hidden _Signal boolean. Other booleans, numbers and
                    // strings pass the parameter, or the function argument, directly by name.
                    if (node.Op.Identifier == "Parameter: Signal")
                        return String.Format("{0}_Signal", propName);
                    else
                        return String.Format("{0}", propName);
            }
            return String.Format("{0}", propName);
        }

        private static string DeclareLocal(List<ViperInputNode> parameters, ProceduralAsset.AssetType assetType)
        {
            string s = "";

            var arrayParams = parameters.Where(p => p.Op is ViperArrayParameterBaseOp).ToList();
            // The array declarations come first, and the paramsOpen flag follows. The per-input
            // wrapper locals are appended last, all as plain text placed at the DeclareLocals
            // placeholder.
            if (arrayParams.Any())
                s += ArrayParamToMXS.DeclareLocal(arrayParams);

            // paramsOpen is declared whenever any input, implicit ones included, is an array, a
            // Vector3 or a String. This covers every case where the open/close handlers or set
            // handlers refer to it.
            if (arrayParams.Any() || parameters.Any(n => n.InputType.Name == "Vector3" || n.InputType.Name == "String"))
                s += "	local paramsOpen = false\n";

            s += String.Join("", parameters.Select(p => DeclareParamLocal(p, assetType)));
            return s;
        }

        private static string DeclareParamLocal(ViperInputNode node, ProceduralAsset.AssetType assetType)
        {
            string name = node.InputName;
            Type inputType = node.InputType;

            if (AssetTypeHasPluginInstance(assetType, name))
                return "";

            if (node.Op is ViperArrayParameterBaseOp)
                return ArrayParamToMXS.DeclareParamLocal(node);

            string propName = ToMAXScriptIdentifier(name);

            switch (inputType.Name)
            {
                case "Texmap":
                case "INode":
                case "ReferenceMaker":
                case "TriMesh":
                case "BoundingBox":
                case "Matrix":
                case "Vector3":
                    // Each wrapper-backed input needs two locals: the wrapper and its cached
                    // _SetValue function. For an input offset this gives `local offsetWrapper,
                    // offsetWrapper_SetValue`, filled by InitializeLocal.
                    return String.Format("	local {0}Wrapper, {0}Wrapper_SetValue\n", propName);
            }

            // Scalar, boolean and string inputs need no locals because they are passed directly.
            return "";
        }

        private static string InitializeLocal(ViperInputNode node, ProceduralAsset.AssetType assetType)
        {
            string name = node.InputName;
            Type inputType = node.InputType;

            if (AssetTypeHasPluginInstance(assetType, name))
                return "";

            // Function-wrapper initialization sits at one tab inside the struct function. Every
            // other template nests it two tabs deep inside fn initialize.
            string indent = assetType == ProceduralAsset.AssetType.MAXScriptFunction ? "	" : "		";

            if (node.Op is ViperArrayParameterBaseOp)
                return ArrayParamToMXS.InitializeLocal(node, assetType, indent);

            string propName = ToMAXScriptIdentifier(name);

            switch (inputType.Name)
            {
                case "Texmap":
                    // Each wrapper type creates the matching MaxPlus class and caches its
                    // _SetValue for the pre-invoke code. Texmap, INode, ReferenceMaker and TriMesh
                    // start undefined.
                    return String.Format(
@"{0}local {1}WrapperClass = dotNetClass ""Autodesk.Max.MaxPlus.{2}""
{0}{1}Wrapper = {1}WrapperClass._CreateWrapper (undefined)
{0}{1}Wrapper_SetValue = {1}Wrapper._SetValue
", indent, propName, "Texmap");
                case "INode":
                    return String.Format(
@"{0}local {1}WrapperClass = dotNetClass ""Autodesk.Max.MaxPlus.{2}""
{0}{1}Wrapper = {1}WrapperClass._CreateWrapper (undefined)
{0}{1}Wrapper_SetValue = {1}Wrapper._SetValue
", indent, propName, "INode");
                case "ReferenceMaker":
                    return String.Format(
@"{0}local {1}WrapperClass = dotNetClass ""Autodesk.Max.MaxPlus.{2}""
{0}{1}Wrapper = {1}WrapperClass._CreateWrapper (undefined)
{0}{1}Wrapper_SetValue = {1}Wrapper._SetValue
", indent, propName, "ReferenceMaker");
                case "TriMesh":
                    return String.Format(
@"{0}local {1}WrapperClass = dotNetClass ""Autodesk.Max.MaxPlus.{2}""
{0}{1}Wrapper = {1}WrapperClass._CreateWrapper (undefined)
{0}{1}Wrapper_SetValue = {1}Wrapper._SetValue
", indent, propName, "Mesh");
                case "BoundingBox":
                    // Unlike the undefined-start wrappers, box, matrix and point wrappers are
                    // created around a real value: an empty box3, the identity matrix and [0,0,0]
                    // respectively.
                    return String.Format(
@"{0}local {1}WrapperClass = dotNetClass ""Autodesk.Max.MaxPlus.{2}""
{0}{1}Wrapper = {1}WrapperClass._CreateWrapper (box3())
{0}{1}Wrapper_SetValue = {1}Wrapper._SetValue
", indent, propName, "Box3");
                case "Matrix":
                    return String.Format(
@"{0}local {1}WrapperClass = dotNetClass ""Autodesk.Max.MaxPlus.{2}""
{0}{1}Wrapper = {1}WrapperClass._CreateWrapper (matrix3 1)
{0}{1}Wrapper_SetValue = {1}Wrapper._SetValue
", indent, propName, "Matrix3");
                case "Vector3":
                    return String.Format(
@"{0}local {1}WrapperClass = dotNetClass ""Autodesk.Max.MaxPlus.{2}""
{0}{1}Wrapper = {1}WrapperClass._CreateWrapper ([0,0,0])
{0}{1}Wrapper_SetValue = {1}Wrapper._SetValue
", indent, propName, "Point3");
                case "String":
                    // An asset parameter still undefined, for example right after creation, is set
                    // to the empty path before its picker tooltip is refreshed.
                    if (node.Op.Identifier == "Parameter: Asset")
                        return String.Format(@"{0}if({2} == undefined ) then {2} = """"
{0}{1}.AssetParamSetToolTip paramsOpen {2} this.params.{2}_UI
", indent, GetMcgStructName(), propName);
                    break;
            }

            return "";
        }

        private static string PrePostInvokeSetLocalIndent(ProceduralAsset.AssetType assetType)
        {
            // Only the function wrapper's body is one tab deep. Every other asset type falls
            // through to two tabs, including the controller types listed and those only reaching
            // default.
            switch (assetType)
            {
                case ProceduralAsset.AssetType.MAXScriptFunction:
                    return "	";
                case ProceduralAsset.AssetType.Utility:
                case ProceduralAsset.AssetType.Geometry:
                case ProceduralAsset.AssetType.Modifier:
                case ProceduralAsset.AssetType.ControllerPosition:
                case ProceduralAsset.AssetType.ControllerRotation:
                case ProceduralAsset.AssetType.ControllerScale:
                case ProceduralAsset.AssetType.ControllerTransform:
                case ProceduralAsset.AssetType.Shape:
                default:
                    return "		";
            }
        }

        private static string PreInvokeSetLocal(ViperInputNode node, ProceduralAsset.AssetType assetType, bool explicitArg)
        {
            string name = node.InputName;
            Type inputType = node.InputType;

            // The code built here runs just before the .NET call and loads each wrapper-backed
            // input's current value into its wrapper.
            if (AssetTypeHasPluginInstance(assetType, name))
                return "";

            string indent = PrePostInvokeSetLocalIndent(assetType);

            if (node.Op is ViperArrayParameterBaseOp)
                return ArrayParamToMXS.PreInvokeSetLocal(node, assetType, indent);

            string propName = ToMAXScriptIdentifier(name);

            // Deal with implicit inputs
            string implicitName = propName;
            // For implicit transforms, the wrapper keeps the input's own name but is filled from a
            // computed source. The modifier reads its node's transform. Geometry and shape use
            // transformGetter, which falls back to the identity matrix when no valid node is
            // attached.
            if (assetType == ProceduralAsset.AssetType.Modifier && name == "modifierTransform")
                propName = "owningNode.Transform";
            if ((assetType == ProceduralAsset.AssetType.Geometry && name == "geometryTransform") || (assetType == ProceduralAsset.AssetType.Shape && name == "shapeTransform"))
                propName = "(transformGetter())";
            if (AssetTypeIsTransformController(assetType) && name == "parentTransform")
                propName = "parentTransform";

            // Only explicit utility inputs are read from controls. Implicit utility inputs and all
            // plugin inputs are read from variables of the same name.
            bool args = explicitArg && (assetType == ProceduralAsset.AssetType.Utility);
            bool maxFunc = assetType == ProceduralAsset.AssetType.MAXScriptFunction;
            bool utility = assetType == ProceduralAsset.AssetType.Utility;

            switch (inputType.Name)
            {
                case "INode":
                    // For utilities the pickbutton's .object or the mapbutton's .map is passed.
                    // Elsewhere the node or map parameter itself is passed.
                    return String.Format("{0}{1}Wrapper_SetValue {2}{3}\n", indent, implicitName, propName, args ? ".object" : "");
                case "Texmap":
                    return String.Format("{0}{1}Wrapper_SetValue {2}{3}\n", indent, implicitName, propName, args ? ".map" : "");
                case "ReferenceMaker":
                case "TriMesh":
                case "BoundingBox":
                case "Matrix":
                    return String.Format("{0}{1}Wrapper_SetValue {2}\n", indent, implicitName, propName);
                case "Vector3":
                    {
                        // Function-wrapper vectors are already Point3 arguments and pass straight
                        // through.
                        if (maxFunc)
                            return String.Format("{0}{1}Wrapper_SetValue {2}\n", indent, implicitName, propName);
                        else
                            if (node.Op.Identifier == "Parameter: Color")
                        {
                            // Colors are scaled back from 0 to 255 down to 0 to 1, undoing the
                            // conversion in ConstructParamDef. Traced: (color 255 128 0) becomes
                            // [1.0, 0.50196, 0.0]. Utilities read the picker, plugins the color
                            // parameter.
                            if (utility)
                                return String.Format("{0}{1}Wrapper_SetValue [{1}_ColorPicker.color.r/255.0,{1}_ColorPicker.color.g/255.0,{1}_ColorPicker.color.b/255.0]\n", indent, implicitName);
                            else
                                return String.Format("{0}{1}Wrapper_SetValue [{2}.r/255.0,{2}.g/255.0,{2}.b/255.0]\n", indent, implicitName, propName);
                        }
                        else
                            if (utility)
                                // Pull values from XYZ spinners into the wrapper
                                return String.Format("{0}{1}Wrapper_SetValue [{1}_XSpinner.value,{1}_YSpinner.value,{1}_ZSpinner.value]\n", indent, implicitName);
                            else
                                // Assign the param back into XYZ spinners
                                return String.Format(
@"{0}{1}Wrapper_SetValue {2}
{0}if (paramsOpen) then (
{0} 	params.{1}_XSpinner.value = {1}.X
{0} 	params.{1}_YSpinner.value = {1}.Y
{0} 	params.{1}_ZSpinner.value = {1}.Z
{0})
", indent, implicitName, propName);
                    }
            }
            // Int32, float, boolean and string inputs need no pre-call step because ConstructArg
            // passes them directly.
            return "";
        }

        private static string PostInvokeSetLocal(ViperInputNode node, ProceduralAsset.AssetType assetType)
        {
            string name = node.InputName;
            Type inputType = node.InputType;

            if (AssetTypeHasPluginInstance(assetType, name))
                return "";

            // An input named mesh on geometry or modifier assets is skipped here, so its wrapper
            // is not cleared after the call.
            if (assetType == ProceduralAsset.AssetType.Geometry || assetType == ProceduralAsset.AssetType.Modifier)
            {
                if (name == "mesh")
                    return "";
            }

            string propName = ToMAXScriptIdentifier(name);
            string indent = PrePostInvokeSetLocalIndent(assetType);

            switch (inputType.Name)
            {
                case "TriMesh":
                    // Mesh wrappers are reset to undefined after the call, so they no longer point
                    // at the mesh passed in for this evaluation.
                    return String.Format("{0}{1}Wrapper_SetValue undefined\n", indent, propName);
                case "Boolean":
                    if (node.Op.Identifier == "Parameter: Signal")
                        return String.Format("{0}if({1}_Signal) do ({1}_Signal = false)", indent, propName);
                    break;
            }
            return "";
        }

        public static string SimParams(ProceduralAsset asset)
        {
            // Non-simulation assets get no simulation parameter block, which matches SimRollout
            // returning nothing for them.
            if (!asset.IsSimulation())
                return "";

            // StepsPerFrame controls the substep size used by the simulation loop, 1/StepsPerFrame
            // frames. It lives in its own block tied to simRollout and is not animatable.
            return @"	parameters simParams rollout:simRollout
	(
		StepsPerFrame default:1.0 type:#float animatable:false
	)";
        }

        public static string SimRollout(ProceduralAsset asset)
        {
            // The reset button clears the plugin caches and rewinds _lastTime to 0. It then flips
            // _dummy to invalidate the object, so the next evaluation rebuilds from the start. Its
            // label placeholder is resolved later in the same replacement pass.
            if (!asset.IsSimulation())
                return "";

            return @"	rollout simRollout ""Simulation""
	(
		button resetSimulation <<McgArrayStructName>>.ReinitSimButtonText
		on resetSimulation pressed do
		(
			--clear the caches related to this graph
			pluginInstance.ClearPluginCaches()
			_lastTime = 0.0
			_dummy = not _dummy
		)
	)";
        }

        public static string SimLoopFunction(ProceduralAsset asset)
        {
            // The non-simulation loop calls the update function once and swallows any error. It
            // returns ReturnValueInitialize, which is ok or the controller's zero value, when the
            // call fails.
            if (!asset.IsSimulation())
            {
                return @"	fn RunSimLoop updateFxn = (
		local result = <<ReturnValueInitialize>>
		try (
			result = updateFxn ()
		)
		catch()
		return result
	)";
            }
            // The simulation loop walks _lastTime forward in substeps of 1/StepsPerFrame until it
            // reaches the current frame rounded up to a substep. Traced with StepsPerFrame 2,
            // _lastTime 3.0 and current frame 4.3: stepToFrame is 4 + ceil(0.3/0.5)*0.5 = 4.5,
            // with evaluations at 3.5, 4.0 and 4.5. A later call at 4.3 finds nothing to step and
            // re-evaluates at 4.5. Moving back below _lastTime rewinds to the animation start and
            // clears the caches.
            return @"	-- If we are running a simulation, this force the updateFxn to be called at regular time intervals
	-- which forces the internal caches to be updated.
	fn RunSimLoop updateFxn = ( 
		local result = <<ReturnValueInitialize>>

		-- If we are not running a simulation, simply call the updateFxn and return the result  
		if interactiveMode then
		(
			--interact with the sim, step one frame forward
			_lastTime += 1.0
			try (
				at time _lastTime (
					result = updateFxn()
				)
			)
			catch()
			return result
		)

		currentFrameTime = (currentTime as float)/TicksPerFrame
		-- We are in simulation mode. 		
		-- If we are at the currentTime just return the updateFxn 
		if (_lastTime == currentFrameTime) then (
			try ( result = updateFxn() )
			catch()
			return result
		)
		-- If we move backwards in time, we reset the simulation
		if ( _lastTime > (ceil currentFrameTime)) then
		(
			_lastTime = (animationRange.start as float)/TicksPerFrame
			pluginInstance.ClearPluginCaches() --clear the cahce, reinitializing the sim
			-- There is a special case that we moved to the begin of the simulation
			-- In this case we have to call the updateFxn once 
			if (_lastTime == currentFrameTime) then (
				try ( result = updateFxn() )
				catch()
				return result
			)
		)
		-- We are moving forwards in time, step forward rounding up to the
		-- nearest subframe step
		lastFrame = floor (currentFrameTime)
		diff = currentFrameTime - lastFrame
		stepSize = (1.0/StepsPerFrame)
		-- the last hard frame + the number of steps to take * step size
		stepToFrame = lastFrame + ((ceil (diff / stepSize)) * stepSize)
		stepped = false
		try
		(
			if _lastTime == ((animationRange.start as float)/TicksPerFrame) then
			( --evaluate at the beginning
				at time _lastTime (
					result = updateFxn ()
				)
			)
			while _lastTime < stepToFrame do 
			(
				stepped = true
				_lastTime += (1.0/StepsPerFrame) --step one forward at our rate
				at time _lastTime (
					result = updateFxn ()
				)
			)
			if not stepped then
			(	--we did not step a frame, return our current result
				at time _lastTime (
					result = updateFxn ()
				)
			)
		)
		catch()
		_lastTime = stepToFrame
		return result
	)";
        }
    }
}
