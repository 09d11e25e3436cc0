/*
 * Indexes a 32 by 1 by 32 grid over a LevelMap's field. Start walks the row z = 16 for each x and
 * writes each cell's value back into the same cell through DiscretePosition.
 */
using UnityEngine;

public class CameraPotential : MonoBehaviour
{
    internal struct DiscretePosition
    {
        public int x, y, z;

        private float[,,] field;

        public DiscretePosition(Vector3 pos, float[,,] f)
        {
            field = f;

            // Coordinates are clamped, then truncated: (40.7, 3, -2) becomes x 31, y 0, z 0, and
            // 12.9 becomes 12.
            x = (int)Mathf.Clamp(pos.x, 0, MAX_SAMPLES_X - 1);
            y = (int)Mathf.Clamp(pos.y, 0, MAX_SAMPLES_Y - 1);
            z = (int)Mathf.Clamp(pos.z, 0, MAX_SAMPLES_Z - 1);
        }

        public DiscretePosition(int x, int y, int z, float[,,] f)
        {
            field = f;

            this.x = Mathf.Clamp(x, 0, MAX_SAMPLES_X - 1);
            this.y = Mathf.Clamp(y, 0, MAX_SAMPLES_Y - 1);
            this.z = Mathf.Clamp(z, 0, MAX_SAMPLES_Z - 1);
        }

        public float this[int index]
        {
            // Writes to the cell at the clamped x, y, z of the field given to the constructor.
            set
            {
                field[x, y, z] = value;
            }
        }
    }

    private UnityEngine.Transform trans;

    private const int MAX_SAMPLES_X = 32;
    private const int MAX_SAMPLES_Y = 1;
    private const int MAX_SAMPLES_Z = 32;

    public LevelMap levelmap;

    private void Start()
    {
        // Trace the Level map.
        for (int i = 0; i < MAX_SAMPLES_X; ++i)
        {
            // levelmap and its field must be set before Start, and the field must reach at least
            // index 31 in x and 16 in z.
            DiscretePosition position = new DiscretePosition(i, 0, 16, levelmap.field);
            // The value is written back as it is, e.g. 0.8 stays 0.8.
            position[0] = levelmap.field[i, 0, 16];
        }
    }
}
