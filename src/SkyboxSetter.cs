/*
 * Sets the scene skybox to a copy of a material chosen by mission number and turns fog off; other
 * mission numbers change nothing.
 */
using UnityEngine;

public class SkyboxSetter : MonoBehaviour {
	Material _skyBox;
	
	public void SetSkyBoxWithMissions(int mission){
		if(mission == 1){
			// The as-cast yields null if the loaded asset is not a Material.
			_skyBox = Instantiate(Resources.Load("SkyBoxes/SkyBox1"), new Vector3 (0,0,0), Quaternion.Euler(0,0,0)) as Material;
			RenderSettings.skybox = _skyBox;
			RenderSettings.fog = false;
		}else if(mission == 2 || mission == 3){
			_skyBox = Instantiate(Resources.Load("SkyBoxes/SkyBox2"), new Vector3 (0,0,0), Quaternion.Euler(0,0,0)) as Material;
			RenderSettings.skybox = _skyBox;
			RenderSettings.fog = false;			
		}
	}
}
