/// <summary>
/// Three floats that Create fills with a spawn position.
/// </summary>
public class MyVector {
	public float x;
	public float y;
	public float z;
}
