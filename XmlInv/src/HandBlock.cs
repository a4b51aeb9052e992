/*
 * Builds a textured cube mesh for a single block from its type and data. makeCube fills 24
 * vertices, four per face, and two triangles per face. It sets each face's UVs from that face's
 * surface texture and each face's vertex colours from the surface Hue, then computes normals and
 * tangents. SelectBlock puts the mesh on the MeshFilter and picks the renderer material from the
 * first surface's Material index.
 */
using UnityEngine;
using Blocksters.Terrain.chunk;
using Blocksters.Terrain.renderer;
using Blocksters.MathLib;
public class HandBlock : MonoBehaviour {

	public Mesh cubeMesh;
	public Material[] materials = new Material[0];
	Vector2 baseuvs = new Vector2(0f, 0f);
	
	private Block block;
	
	
	/// <summary>
	/// Treats the texture index as a cell in an atlas eight cells wide: the low 3 bits are the
	/// column and the rest the row. For example, 19 gives column 3, row 2. The rect is in cell
	/// units, 1×1.
	/// </summary>
	Rect GetUV(int texture){
		return new Rect((float)(texture & 7), (float)(texture >> 3), 1.0f, 1.0f);
	}
	
    Mesh makeCube(BlockType type, byte data)
    {
        Mesh mesh = cubeMesh;

        Vector3[] vertices = {
			new Vector3(0f, 1f, 0f),
			new Vector3(0f, 1f, 1f),
			new Vector3(1f, 1f, 1f),
			new Vector3(1f, 1f, 0f),

            new Vector3(0f, 0f, 0f),
			new Vector3(1f, 0f, 0f),
			new Vector3(1f, 0f, 1f),
			new Vector3(0f, 0f, 1f),

			new Vector3(0f, 0f, 0f),
			new Vector3(0f, 1f, 0f),
			new Vector3(1f, 1f, 0f),
			new Vector3(1f, 0f, 0f),

			new Vector3(0f, 0f, 1f),
			new Vector3(1f, 0f, 1f),
			new Vector3(1f, 1f, 1f),
			new Vector3(0f, 1f, 1f),

			new Vector3(0f, 0f, 0f),
			new Vector3(0f, 0f, 1f),
			new Vector3(0f, 1f, 1f),
			new Vector3(0f, 1f, 0f),

			new Vector3(1f, 0f, 0f),
			new Vector3(1f, 1f, 0f),
			new Vector3(1f, 1f, 1f),
			new Vector3(1f, 0f, 1f)
        };
		
		// Filled below with four equal entries per face, each face's Hue converted by
		// RYBUtil.ToRGB32.
		Color32[] relativeAO = new Color32[vertices.Length];

        mesh.vertices = vertices;

        // Each group of four vertices forms one face from two triangles, (a, b, c) and (a, c, d).
        mesh.triangles = new int[] { 0, 1, 2, 0, 2, 3,
									4, 5, 6, 4, 6, 7,
									8, 9, 10,	8, 10,  11,
									12, 13, 14,  12, 14,  15,
									16, 17, 18,  16, 18,  19,
									20, 21, 22,  20, 22,  23};
		
		Vector2[] uvs = new Vector2[vertices.Length];

		Rect e, g, h, i, k, l;

		Surface s0 = type.GetSurface(0, data);
		Surface s1 = type.GetSurface(1, data);
		Surface s2 = type.GetSurface(2, data);
		Surface s3 = type.GetSurface(3, data);
		Surface s4 = type.GetSurface(4, data);
		Surface s5 = type.GetSurface(5, data);
		
		e = GetUV(s0.Texture);
		g = GetUV(s1.Texture);
		// Sod and ForgottenGrass reuse surface 0's texture on faces 2 to 5; their colours still
		// come from s2 to s5.
		if(type == BlockTypes.Sod) {
			h = e;
		        i = e;
		        k = e;
		        l = e;		
		} else if (type == BlockTypes.ForgottenGrass) {
		        h = e;
		        i = e;
		        k = e;
		        l = e;		
		} else {
		        h = GetUV(s2.Texture);
		        i = GetUV(s3.Texture);
		        k = GetUV(s4.Texture);
		        l = GetUV(s5.Texture);
		}

		uvs[0] = new Vector2 (e.xMin, e.yMin);
		uvs[1] = new Vector2 (e.xMin, e.yMax);
		uvs[2] = new Vector2 (e.xMax, e.yMax);
		uvs[3] = new Vector2 (e.xMax, e.yMin);
		
		
		relativeAO[0] = relativeAO[1] = relativeAO[2] = relativeAO[3] = RYBUtil.ToRGB32(s0.Hue);
		uvs[4] = new Vector2 (g.xMin, g.yMin);
		uvs[5] = new Vector2 (g.xMin, g.yMax);
		uvs[6] = new Vector2 (g.xMax, g.yMax);
		uvs[7] = new Vector2 (g.xMax, g.yMin);
		relativeAO[4] = relativeAO[5] = relativeAO[6] = relativeAO[7] = RYBUtil.ToRGB32(s1.Hue);
		
		uvs[8] = new Vector2 (h.xMin, h.yMin);
		uvs[9] = new Vector2 (h.xMin, h.yMax);
		uvs[10] = new Vector2 (h.xMax, h.yMax);
		uvs[11] = new Vector2 (h.xMax, h.yMin);
		relativeAO[8] = relativeAO[9] = relativeAO[10] = relativeAO[11] = RYBUtil.ToRGB32(s2.Hue);
		
		// Indices start at 13 and wrap to 12. u therefore runs from xMax at x = 0 to xMin at x =
		// 1, while v follows y. The face at 16 to 19 gets the same shifted assignment.
		uvs[13] = new Vector2 (i.xMin, i.yMin);
		uvs[14] = new Vector2 (i.xMin, i.yMax);
		uvs[15] = new Vector2 (i.xMax, i.yMax);
		uvs[12] = new Vector2 (i.xMax, i.yMin);
		relativeAO[12] = relativeAO[13] = relativeAO[14] = relativeAO[15] = RYBUtil.ToRGB32(s3.Hue);
		
		uvs[17] = new Vector2 (k.xMin, k.yMin);
		uvs[18] = new Vector2 (k.xMin, k.yMax);
		uvs[19] = new Vector2 (k.xMax, k.yMax);
		uvs[16] = new Vector2 (k.xMax, k.yMin);
		relativeAO[16] = relativeAO[17] = relativeAO[18] = relativeAO[19] = RYBUtil.ToRGB32(s4.Hue);
		
		uvs[20] = new Vector2 (l.xMin, l.yMin);
		uvs[21] = new Vector2 (l.xMin, l.yMax);
		uvs[22] = new Vector2 (l.xMax, l.yMax);
		uvs[23] = new Vector2 (l.xMax, l.yMin);
		relativeAO[20] = relativeAO[21] = relativeAO[22] = relativeAO[23] = RYBUtil.ToRGB32(s5.Hue);
		

		mesh.uv = uvs;
		mesh.colors32 = relativeAO;
		
		mesh.RecalculateNormals();
		Vector4[] tangents = new Vector4[vertices.Length];
		Vector3[] normals = mesh.normals;
		for (int n = 0; n < mesh.normals.Length; n++)
		{
			Vector3 normal = normals[n];
			// Builds the tangent from the normal with w = -1; for example, normal (0, 1, 0) gives
			// (1, 0, 0, -1).
			tangents[n] = new Vector4(normal.y-normal.z, 0f, normal.x, -1f);
		}
		
		mesh.tangents = tangents;
		mesh.Optimize();
		return mesh;
    }
	// Use this for initialization
	void Start () {
		SelectBlock(block);
	}
	
	private void SelectBlock(Block block){
		this.block = block;
		BlockType type = block.type;
		byte data = block.data;
        MeshFilter filter = GetComponent<MeshFilter>();

        filter.mesh = makeCube(type, data);
		
        MeshRenderer mr = GetComponent<MeshRenderer>();
		
        Surface sf = type.GetSurface(0, data);
		// Used as an index into materials, so it must be below materials.Length.
		int matID = sf.Material;
		mr.materials[0] = materials[matID];
		mr.material = materials[matID];
	}
	
	void OnDisable(){
		MeshFilter mf = GetComponent<MeshFilter>();
		if(mf.mesh != null){
			Destroy(mf.mesh);
		}
	}
}
