using UnityEngine;

namespace DigitalOpus.MB.Core
{
    /// <summary>
    /// The kind of renderer the combined output is built with.
    /// </summary>
    public enum MB_RenderType { meshRenderer, skinnedMeshRenderer };

    /// <summary>
    /// Limits which source objects may be combined: prefabs only, scene objects only, or either.
    /// </summary>
    public enum MB_ObjsToCombineTypes
    {
        prefabOnly,
        sceneObjOnly,
        dontCare
    }

    /// <summary>
    /// The same names sit in a different order than in MB_OutputOptions, so bakeIntoPrefab is 2
    /// here and 0 there. Map between the two by name, never by casting the integer.
    /// </summary>
    public enum MB2_OutputOptions
    {
        /// <summary>
        /// Create a new GameObject with the Mesh and MeshRenderer or SkinnedMeshRenderer components.
        /// 
        /// This is an option for power users. The meshes will not be saved as assets and renderers are simply added to the current scene. Use this for procedural baking and add-ons. 
        /// </summary>
        bakeIntoSceneObject,

        /// <summary>
        /// Update mesh assets in place. 
        /// 
        /// An option for power users. A prefab containing this component and the source MeshRenderer or SkinnedMeshRenderer components must have been previously saved using the Bake Into Prefab option. 
        /// </summary>
        bakeMeshAssetsInPlace,

        /// <summary>
        /// Always choose this option.
        /// 
        /// Saves the meshes as assets and attaches them to a prefab. This makes it very easy to use the combined object.
        /// 
        /// If the meshes were previously saved or they are too big to attach to an (eg. includes vertex or triangle buffer > 64k, 4 channel texture, or 32bit index buffer) then they will be saved to memory instead. 
        /// </summary>
        bakeIntoPrefab
    }

    /// <summary>
    /// How lightmap UV2 data on the input meshes carries over to the combined mesh.
    /// </summary>
    public enum MB2_LightmapOptions
    {
        /// <summary>
        /// If all input meshes have lightmaps then output mesh and materials will have lightmaps.
        /// 
        /// Requires that all the meshes have lightmap indexes and that their scale in lightmap is the same. MB2_ValidateOnly will 
        /// check these conditions.
        /// 
        /// </summary>
        preserve_current_lightmapping,
        /// <summary>
        /// Output mesh will not use input lightmap information and will have no lightmap UV2 channel.
        /// </summary>
        ignore_UV2,
        /// <summary>
        /// Will copy UV2 lightmap information from input meshes
        /// </summary>
        copy_UV2_unchanged,
        /// <summary>
        /// Use Unity's PackTexture to combine lightmap textures. Even if the input meshes have lightmap
        /// information the UV2 layout for all the meshes will be regenerated and lightmap textures
        /// regrouped and repacked. Lightmap strings can be transfered in this way.
        /// </summary>
        generate_new_UV2_layout
    }

    /// <summary>
    /// UnitysPackTextures is first, so it is the zero value a new field of this type starts with.
    /// </summary>
    public enum MB2_PackingAlgorithmEnum
    {
        /// <summary>
        /// It is recommended that MBTexturePacker is always used, however for historical reasons Unity's packing algorithome "UnitysPackTextures" is the default.
        /// </summary>
        UnitysPackTextures,
        MeshBakerTexturePacker,
        MeshBakerTexturePacker_Fast
    };

    /// <summary>
    /// Unlike MB2_OutputOptions, this set has an atlas-only choice. Reordering the members changes
    /// the integers Unity has already stored.
    /// </summary>
    public enum MB_OutputOptions
    {
        /// <summary>
        /// Always choose this option.
        /// 
        /// Saves the meshes as assets and attaches them to a prefab. This makes it very easy to use the combined object.
        /// 
        /// If the meshes were previously saved or they are too big to attach to an (eg. includes vertex or triangle buffer > 64k, 4 channel texture, or 32bit index buffer) then they will be saved to memory instead. 
        /// </summary>
        bakeIntoPrefab,

        /// <summary>
        /// Update mesh assets in place. 
        /// 
        /// An option for power users. A prefab containing this component and the source MeshRenderer or SkinnedMeshRenderer components must have been previously saved using the Bake Into Prefab option. 
        /// </summary>
        bakeMeshsInPlace,

        /// <summary>
        /// Save atlases as a prefab.
        /// 
        /// This produces a prefab containing the atlases (textures, materials and a TextureBaker component) and the UV rects into the atlases (used for UV adjustment). It does not produce a prefab of the combined mesh. 
        /// </summary>
        bakeTextureAtlasesOnly,

        /// <summary>
        /// Create a new GameObject with the Mesh and MeshRenderer or SkinnedMeshRenderer components.
        /// 
        /// This is an option for power users. The meshes will not be saved as assets and renderers are simply added to the current scene. Use this for procedural baking and add-ons. 
        /// </summary>
        bakeIntoSceneObject

    };

    /// <summary>
    /// The levels run from no checking to the slowest, most thorough checking.
    /// </summary>
    public enum MB2_ValidationLevel
    {
        /// <summary>
        /// No validation.
        /// </summary>
        none,
        /// <summary>
        /// A few quick checks
        /// </summary>
        quick,
        /// <summary>
        /// Touches all vertices on meshes. vertex colors and uv1 set. 
        /// If user splits the source meshes into submeshes or generates them procedurally but encounters incompatibilities
        /// then precise information about the incompatibility is not available and they may need to run this option
        /// to determine what is wrong.
        /// </summary>
        robust
    }

    /// <summary>
    /// The levels run from quietest to most verbose. Inserting a level shifts the integers of every
    /// level after it.
    /// </summary>
    public enum MB2_LogLevel { none, error, warn, info, debug, trace }

    /// <summary>
    /// Will be called when bake progress is made. This can be used to drive an indicator on the UI.
    /// </summary>
    /// <param name="msg">(Optional) A message indicating what progress is being made</param>
    /// <param name="progress">A value between zero and one indicating the overall progress.</param>
    public delegate void ProgressUpdateDelegate(string msg, float progress);
}
