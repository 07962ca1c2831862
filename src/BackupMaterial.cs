/*
 * Keeps the first shared material passed to Backup; later calls do not overwrite it. Restore puts
 * it back onto this object's own Renderer, if one exists.
 */
using UnityEngine;

public class BackupMaterial : MonoBehaviour {

    Material m_backupMaterial;
    public void Backup(Renderer r)
    {
        if (m_backupMaterial == null)
        {
            m_backupMaterial = r.sharedMaterial;
        }
    }

    public void Restore()
    {
        if (m_backupMaterial != null)
        {
            Renderer r = GetComponent<Renderer>();
            if (r != null)
            {
                r.sharedMaterial = m_backupMaterial;
            }
        }
    }
}
