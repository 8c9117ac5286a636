/*
 * Builds a mesh from mouse clicks. Each left click adds the clicked world point at z 0 as a vertex
 * and its index as a triangle corner. Whenever the click count is a nonzero multiple of three,
 * both lists are copied into the MeshFilter's mesh every frame.
 */
using System.Collections.Generic;
using UnityEngine;
[RequireComponent(typeof(MeshFilter))]
public class Draw2D : MonoBehaviour
{
    public List<Vector3> Vertices;
    public List<int> triangle;
    public Mesh mesh;
    public int step;

    // Start is called before the first frame update
    void Start()
    {
        mesh = GetComponent<MeshFilter>().mesh;
        triangle = new List<int>();
        Vertices = new List<Vector3>();
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Vertices.Add(Camera.main.ScreenToWorldPoint(Input.mousePosition));
            triangle.Add(step);
            // Replaces the point just added, which relies on Vertices.Count equalling step before
            // the Add.
            Vertices[step] = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
            step++;
        }
        if(step%3==0 && step>=3)
        {
            Debug.Log("Draw 2D Images");
            mesh.vertices = Vertices.ToArray();
            mesh.triangles = triangle.ToArray();
        }

        
    }
}
