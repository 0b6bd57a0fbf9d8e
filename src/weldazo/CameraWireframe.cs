/*
 * Draws this camera's frames in wireframe while doEffect is set, and turns wireframe off after
 * each render.
 */
using UnityEngine;

namespace weldazo
{
	public class CameraWireframe: MonoBehaviour {    	
		public bool doEffect = false;

		void OnPreRender() 
		{ 
			if (doEffect) GL.wireframe = true; 
		}
		void OnPostRender() { GL.wireframe = false; }
		
	}
}
