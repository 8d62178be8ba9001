/*
 * Names a fixed set of standard operations, grouped by prefix into CRUD, Extended and BaseObject
 * families.
 */
namespace Garvovex.Backend.SDK.Interface.Attributes
{
	/// <summary>
	/// Members take implicit values from 0 upward in declaration order, so inserting or reordering
	/// an entry changes the number of every later member.
	/// </summary>
	public enum StandardMethod
	{
		CRUD_Get,
		CRUD_GetAll,
		CRUD_GetAllCondensed,
		CRUD_GetCount,
		CRUD_Add,
		CRUD_AddMany,
		CRUD_PreviewCreatePrivilege,
		CRUD_Update,
		CRUD_Delete,
		Extended_GetAllAsCondensedBySelection,
		Extended_GetAllBySelection,
		Extended_GetCountBySelection,
		Extended_GetSyntheticBySelection,
		Extended_CreateTable,
		Extended_CreateTableBySelection,
		Extended_CreateSelectionByType,
		Extended_UpdateSelectionBySynthetic,
		Extended_DeleteBySelection,
		BaseObject_GetAllAsCondensed,
		BaseObject_GetAll,
		BaseObject_GetAllAsCondensedBySelection,
		BaseObject_GetAllBySelection,
		BaseObject_CreateTable,
		BaseObject_CreateTableBySelection
	}
}
