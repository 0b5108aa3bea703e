/*
 * Lists the four attachment kinds; region is the default value, 0.
 */
namespace Spine {
public enum AttachmentType {
	region, boundingbox, mesh, skinnedmesh
}
}
