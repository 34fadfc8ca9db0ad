/*
 * Runs a carried flashlight whose light and drop controls work only after Igotflash has set abble.
 * A Flash button toggles the linked light, and a Drop_Flash button throws out a physical copy.
 * Power drains at speed per second while the light is on, recharges at half that rate while it is
 * off, and switches the light off when it reaches zero. Below a quarter of maxPower the light
 * flickers, and its color dims in step with power.
 */
using UnityEngine;
public class FlashLight : MonoBehaviour
{
	public GameObject dropPosition;
	public Rigidbody flashModel;
	public AudioClip dropSound;
	public Light linkedLight;
	public AudioClip switchon;
	public AudioClip switchoff;
	public bool abble;
	public bool is_on;
	public float maxPower = 100;
	private float currentPower;
	public float speed = 5f;
	private float alpha;
	private float duration = 0.2f;
	private float baseIntensity;
	public virtual void Start()
	{
		currentPower = maxPower;
		baseIntensity = linkedLight.GetComponent<Light>().intensity;
	}
	public virtual void Update()
	{
		if (Input.GetButtonUp("Flash") && abble)
		{
			if (is_on)
			{
				flash_off();
				is_on = false;
			}
			else
			{
				flash_on();
				is_on = true;
				linkedLight.GetComponent<Light>().intensity = baseIntensity;
			}
		}
		if (Input.GetButtonUp("Drop_Flash") && abble)
		{
			DropFlash();
		}
		// With maxPower 100 this starts below 25: a cosine with period duration, plus random
		// noise, replaces the intensity each frame.
		if (currentPower < maxPower / 4 && linkedLight.enabled)
		{
			float t = Time.time / duration * 2 * Mathf.PI;
			float flickerBase = Mathf.Cos(t) * 0.5f + baseIntensity;
			linkedLight.GetComponent<Light>().intensity = flickerBase + UnityEngine.Random.Range(0.1f, 1f);
		}
		linkedLight.GetComponent<Light>().color = new Color(alpha / maxPower, alpha / maxPower, alpha / maxPower, alpha / maxPower);
		alpha = currentPower;
		if (is_on)
		{
			if (currentPower > 0)
			{
				currentPower -= Time.deltaTime * speed;
			}
			// Checked after the drain, so the frame that reaches zero also turns the light off.
			if (currentPower <= 0)
			{
				flash_off();
				is_on = false;
			}
		}
		if (is_on == false && currentPower < maxPower)
		{
			// Example: speed 5 drains 5 per second while on and refills 2.5 per second while off.
			currentPower += Time.deltaTime * speed / 2;
		}
	}
	public virtual void flash_on()
	{
		GetComponent<AudioSource>().PlayOneShot(switchon);
		linkedLight.enabled = true;
	}
	public virtual void flash_off()
	{
		GetComponent<AudioSource>().PlayOneShot(switchoff);
		linkedLight.enabled = false;
	}
	public virtual void Igotflash()
	{
		abble = true;
	}
	public virtual void DropFlash()
	{
		GetComponent<AudioSource>().PlayOneShot(dropSound);
		flash_off();
		is_on = false;
		abble = false;
		Rigidbody droppedFlash;
		droppedFlash = (Rigidbody)Instantiate(flashModel, dropPosition.transform.position, dropPosition.transform.rotation);
		droppedFlash.velocity = transform.TransformDirection(new Vector3(0, 0, 8));
	}
	public virtual void Main()
	{
	}
}
