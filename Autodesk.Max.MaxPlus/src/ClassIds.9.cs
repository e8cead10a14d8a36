/*
 * Exposes a long run of static read-only properties, each returning one Class_ID that it fetches
 * from native code through a matching MaxPlusPINVOKE getter. Every getter follows the same path:
 * it calls the native function, tests the returned IntPtr against IntPtr.Zero, and then either
 * builds a new Class_ID from the pointer with false as the second argument or returns null. No
 * value is cached, so each read repeats the native call and hands back a fresh wrapper object. On
 * the managed side the properties share no field and never call one another, so they can be read
 * in any order without a ClassIds instance.
 */
namespace Autodesk.Max.MaxPlus {
using System;

public partial class ClassIds : IDisposable {
  /// <summary>
  /// Every getter below follows this pattern. The pointer goes into a local so it is tested once
  /// and then reused for construction. If ClassIds_Missing_Float_Control_get yields IntPtr.Zero,
  /// the property returns null instead of wrapping a zero pointer, so callers must null-check the
  /// result before using it.
  /// </summary>
  public static Class_ID Missing_Float_Control { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Missing_Float_Control_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  /// <summary>
  /// Each read constructs a new Class_ID, so two reads of Missing_GeomObject give two objects for
  /// which ReferenceEquals is false. To check whether two reads match, use whatever value equality
  /// Class_ID provides, not reference identity.
  /// </summary>
  public static Class_ID Missing_GeomObject { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Missing_GeomObject_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  /// <summary>
  /// Worked case: if the native getter returns IntPtr.Zero, ClassIds.Missing_Helper is null. An
  /// expression such as ClassIds.Missing_Helper.ToString() then throws NullReferenceException in
  /// the caller's code, because the getter itself does not throw on a zero pointer.
  /// </summary>
  public static Class_ID Missing_Helper { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Missing_Helper_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID Missing_Light { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Missing_Light_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  /// <summary>
  /// No try/catch surrounds the native call or the constructor. An exception raised by
  /// ClassIds_Missing_Matrix3_Control_get or by new Class_ID reaches the caller unchanged, and no
  /// value is returned in that case.
  /// </summary>
  public static Class_ID Missing_Matrix3_Control { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Missing_Matrix3_Control_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID Missing_Morph_Control { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Missing_Morph_Control_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  /// <summary>
  /// In each getter here the native method name is ClassIds_, then the property name, then _get, so
  /// Missing_Mtl pairs with ClassIds_Missing_Mtl_get. A new entry needs a MaxPlusPINVOKE method
  /// with exactly that name, or the class will not compile.
  /// </summary>
  public static Class_ID Missing_Mtl { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Missing_Mtl_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID Missing_OSM { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Missing_OSM_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  /// <summary>
  /// The second constructor argument is the literal false in every getter of this class. A new
  /// getter should pass the same value so that its Class_ID is built the same way as the others.
  /// </summary>
  public static Class_ID Missing_Point3_Control { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Missing_Point3_Control_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID Missing_Point4_Control { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Missing_Point4_Control_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID Missing_Position_Control { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Missing_Position_Control_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  /// <summary>
  /// A caller can test whether this identifier is available with a null check such as if
  /// (ClassIds.Missing_Radiosity != null). That test already costs one native call and one new
  /// wrapper, so keep the tested object rather than reading the property a second time to use it.
  /// </summary>
  public static Class_ID Missing_Radiosity { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Missing_Radiosity_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID Missing_RefMaker { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Missing_RefMaker_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID Missing_RefTarget { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Missing_RefTarget_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID Missing_Render_Effect { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Missing_Render_Effect_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  /// <summary>
  /// Because this is a property and not a field, the native getter runs every time it is evaluated.
  /// That includes a debugger evaluating ClassIds members in a watch window, where each inspected
  /// property triggers one native call.
  /// </summary>
  public static Class_ID Missing_Render_Element_Plug_in { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Missing_Render_Element_Plug_in_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID Missing_Renderer { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Missing_Renderer_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID Missing_Rotation_Control { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Missing_Rotation_Control_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID Missing_Scale_Control { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Missing_Scale_Control_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  /// <summary>
  /// The local tmp exists only for the duration of one getter call. Concurrent reads of the same
  /// property therefore share no managed variable, and whether the native getter tolerates
  /// concurrent calls is not decided here.
  /// </summary>
  public static Class_ID Missing_Shader_Plug_in { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Missing_Shader_Plug_in_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID Missing_Shadow_Type { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Missing_Shadow_Type_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID Missing_Shape { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Missing_Shape_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID Missing_SoundObj { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Missing_SoundObj_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  /// <summary>
  /// Missing_System is static and has only a getter, so nothing can assign it, and reading it needs
  /// no ClassIds object.
  /// </summary>
  public static Class_ID Missing_System { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Missing_System_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID Missing_Texture_Bake_Element { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Missing_Texture_Bake_Element_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID Missing_Texture_Output_Plug_in { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Missing_Texture_Output_Plug_in_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID Missing_TextureMap { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Missing_TextureMap_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  /// <summary>
  /// On the managed side no getter reads another property or any shared field. The result of
  /// Missing_UVGen therefore does not depend on whether Missing_UVW_Coordinates or any other
  /// property was read before it.
  /// </summary>
  public static Class_ID Missing_UVGen { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Missing_UVGen_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID Missing_UVW_Coordinates { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Missing_UVW_Coordinates_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID Missing_WSM { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Missing_WSM_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID Missing_WSM_Object { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Missing_WSM_Object_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID Missing_XYZGen { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Missing_XYZGen_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  /// <summary>
  /// Property names are used exactly as the native entry points spell them, including lowercase
  /// starts such as misss_set_normal and double underscores such as Mist__lume. Renaming a property
  /// breaks every C# caller that refers to it by name.
  /// </summary>
  public static Class_ID misss_set_normal { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_misss_set_normal_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID Mist__lume { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Mist__lume_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID Mitchell_Netravali { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Mitchell_Netravali_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  /// <summary>
  /// Mix and Mix__3dsmax are separate properties with separate native getters. Each can be non-null
  /// or null independently of the other, and nothing here relates their values.
  /// </summary>
  public static Class_ID Mix { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Mix_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID Mix__3dsmax { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Mix__3dsmax_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID MocapLayer { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_MocapLayer_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  /// <summary>
  /// Morph, Morpher and MorpherMaterial are three independent getters, each with its own native
  /// call. Their names are close, so choose the property by exact name, since nothing here maps one
  /// to another.
  /// </summary>
  public static Class_ID Morph { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Morph_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID Morph_Angle_Deformer { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Morph_Angle_Deformer_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID Morpher { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Morpher_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID MorpherMaterial { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_MorpherMaterial_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID Motion_Blur { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Motion_Blur_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID Motion_BlurMPassCamEffect { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Motion_BlurMPassCamEffect_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID Motion_Capture { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Motion_Capture_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID Motion_Clip { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Motion_Clip_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  /// <summary>
  /// The five Motion_Clip_Driven properties follow the same pattern. None of them reads Motion_Clip
  /// or Motion_ClipFloatController, so reading one triggers only its own native call and its own
  /// null check.
  /// </summary>
  public static Class_ID Motion_Clip_DrivenFloat { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Motion_Clip_DrivenFloat_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID Motion_Clip_DrivenPoint3 { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Motion_Clip_DrivenPoint3_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID Motion_Clip_DrivenPos { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Motion_Clip_DrivenPos_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID Motion_Clip_DrivenRotation { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Motion_Clip_DrivenRotation_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID Motion_Clip_DrivenScale { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Motion_Clip_DrivenScale_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID Motion_ClipFloatController { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Motion_ClipFloatController_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID Motion_Vector_Export__mi { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Motion_Vector_Export__mi_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID Motor { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Motor_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID MotorMod { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_MotorMod_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID Mouse_Input_Device { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Mouse_Input_Device_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  /// <summary>
  /// Like every property here, mP_Buoyancy is recomputed on each access rather than stored. In a
  /// loop that compares many items against it, read it once into a local, or the loop makes one
  /// native call and one allocation per iteration.
  /// </summary>
  public static Class_ID mP_Buoyancy { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mP_Buoyancy_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mP_Collision { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mP_Collision_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mP_Drag { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mP_Drag_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mP_Force { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mP_Force_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mP_Glue { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mP_Glue_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mP_InterCollision { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mP_InterCollision_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mP_Shape { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mP_Shape_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mP_Solvent { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mP_Solvent_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mP_Switch { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mP_Switch_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mP_World { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mP_World_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mP_Worldhelper { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mP_Worldhelper_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mParticles_Flow { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mParticles_Flow_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID MPG { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_MPG_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  /// <summary>
  /// The mr_A_D_ properties fall into Level, Output, Raw and Xtra groups only by name. The code
  /// treats each one independently and imposes no relation between, for example,
  /// mr_A_D_Level__Diffuse and mr_A_D_Raw__Diffuse_Direct_Illumination.
  /// </summary>
  public static Class_ID mr_A_D_Level__Diffuse { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mr_A_D_Level__Diffuse_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mr_A_D_Level__Opacity { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mr_A_D_Level__Opacity_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mr_A_D_Level__Reflections { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mr_A_D_Level__Reflections_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mr_A_D_Level__Specular { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mr_A_D_Level__Specular_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mr_A_D_Level__Translucency { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mr_A_D_Level__Translucency_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mr_A_D_Level__Transparency { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mr_A_D_Level__Transparency_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  /// <summary>
  /// Worked case: reading mr_A_D_Output__Beauty, mr_A_D_Output__Specular and
  /// mr_A_D_Output__Reflections makes three native calls and creates up to three new objects. Any
  /// of the three can be null on its own, so a list built from them needs its own null filtering.
  /// </summary>
  public static Class_ID mr_A_D_Output__Beauty { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mr_A_D_Output__Beauty_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mr_A_D_Output__Diffuse_Direct_Illumination { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mr_A_D_Output__Diffuse_Direct_Illumination_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mr_A_D_Output__Diffuse_Indirect_Illumination { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mr_A_D_Output__Diffuse_Indirect_Illumination_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mr_A_D_Output__Opacity_Background { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mr_A_D_Output__Opacity_Background_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mr_A_D_Output__Reflections { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mr_A_D_Output__Reflections_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mr_A_D_Output__Self_Illumination { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mr_A_D_Output__Self_Illumination_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mr_A_D_Output__Specular { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mr_A_D_Output__Specular_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mr_A_D_Output__Translucency { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mr_A_D_Output__Translucency_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mr_A_D_Output__Transparency { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mr_A_D_Output__Transparency_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mr_A_D_Raw__Ambient_Occlusion { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mr_A_D_Raw__Ambient_Occlusion_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mr_A_D_Raw__Diffuse_Direct_Illumination { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mr_A_D_Raw__Diffuse_Direct_Illumination_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mr_A_D_Raw__Diffuse_Indirect_Illumination { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mr_A_D_Raw__Diffuse_Indirect_Illumination_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mr_A_D_Raw__Opacity_Background { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mr_A_D_Raw__Opacity_Background_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mr_A_D_Raw__Reflections { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mr_A_D_Raw__Reflections_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mr_A_D_Raw__Specular { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mr_A_D_Raw__Specular_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mr_A_D_Raw__Translucency { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mr_A_D_Raw__Translucency_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mr_A_D_Raw__Transparency { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mr_A_D_Raw__Transparency_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mr_A_D_Xtra__Diffuse_Indirect_Illumination_with_AO { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mr_A_D_Xtra__Diffuse_Indirect_Illumination_with_AO_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  /// <summary>
  /// mr_Binary_Proxy and mr_Proxy each call their own native getter, so one returning null says
  /// nothing about the other.
  /// </summary>
  public static Class_ID mr_Binary_Proxy { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mr_Binary_Proxy_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mr_Card_Opacity { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mr_Card_Opacity_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mr_Labeled_Element { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mr_Labeled_Element_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mr_Labeled_ElementRenderElement { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mr_Labeled_ElementRenderElement_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mr_Matte_Shadow_Reflection { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mr_Matte_Shadow_Reflection_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mr_Matte_Shadow_Reflection_Mtl { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mr_Matte_Shadow_Reflection_Mtl_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mr_Photographic_Exposure_Control { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mr_Photographic_Exposure_Control_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  /// <summary>
  /// If code passes mr_Physical_Sky straight into another API, a zero pointer arrives there as
  /// null. Check the value first when that API requires a non-null Class_ID.
  /// </summary>
  public static Class_ID mr_Physical_Sky { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mr_Physical_Sky_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mr_Proxy { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mr_Proxy_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mr_Raytype_Switcher { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mr_Raytype_Switcher_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mr_Raytype_Switcher__advanced { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mr_Raytype_Switcher__advanced_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mr_Shader_Element { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mr_Shader_Element_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mr_Sky { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mr_Sky_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mr_Sky_Portal { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mr_Sky_Portal_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mr_Sun { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mr_Sun_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  /// <summary>
  /// mrArchMaterial_Shader and mrArchMaterial_Shader_X differ only by the suffix and are fetched by
  /// different native methods. Each read returns its own new wrapper, so comparing results across
  /// the two needs value equality, not reference identity.
  /// </summary>
  public static Class_ID mrArchMaterial_Shader { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mrArchMaterial_Shader_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mrArchMaterial_Shader_X { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mrArchMaterial_Shader_X_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mrOptions { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mrOptions_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID mrPBParameter { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_mrPBParameter_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  /// <summary>
  /// MtlBaseLib and MtlLib are independent getters; reading one never triggers the other's native
  /// call.
  /// </summary>
  public static Class_ID MtlBaseLib { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_MtlBaseLib_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID MtlLib { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_MtlLib_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID Multi_Layer { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Multi_Layer_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID Multi_Sub_Map { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Multi_Sub_Map_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  public static Class_ID Multimaterial { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_Multimaterial_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
  /// <summary>
  /// A new entry added after MultiOutputChannelTexmapToTexmap needs a matching
  /// ClassIds_&lt;name&gt;_get method on MaxPlusPINVOKE. Keep the IntPtr.Zero check so that a zero
  /// pointer still maps to null, as it does for every other property here.
  /// </summary>
  public static Class_ID MultiOutputChannelTexmapToTexmap { get {  IntPtr tmp = MaxPlusPINVOKE.ClassIds_MultiOutputChannelTexmapToTexmap_get(); if(tmp != System.IntPtr.Zero)return new Class_ID(tmp, false);else return null; } }
} // ClassIds

} // Autodesk.Max.MaxPlus
