using System.Collections.Generic;

using UnityEngine;

namespace PelviZa.Navigation
{
	/// <summary>
	/// ナビゲーション・メッシュのデータを保持する
	/// </summary>
	public class NavMeshData
	{

		//----- フィールド -----

		/// <summary>
		/// ナビゲーション・メッシュを構成するメッシュの配列
		/// </summary>
		private List<Mesh> meshes_;

		/// <summary>
		/// 回転前の原点からのオフセット
		/// </summary>
		private Vector3 origin_;

		/// <summary>
		/// マテリアル
		/// </summary>
		private Material material_;

		/// <summary>
		/// このナビゲーション・メッシュを象徴する名称
		/// </summary>
		private string name_;

		/// <summary>
		/// ナビゲーション・メッシュを有効／無効にする
		/// </summary>
		private bool enabled_;

		/// <summary>
		/// このオブジェクトに紐付くナビゲーション・メッシュのインスタンス
		/// </summary>
		private NavMesh navMesh_;

		//----- プロパティ -----

		/// <summary>
		/// 構成するメッシュを取得する
		/// </summary>
		public List<Mesh> Meshes
		{
			// Returns the list itself, not a copy, so changes made by callers alter this object's
			// meshes.
			get { return meshes_; }
		}

		/// <summary>
		/// 原点座標を取得もしくは設定する
		/// </summary>
		public Vector3 Origin
		{
			// Starts at Vector3.zero and is not derived from the navigation mesh.
			get { return origin_; }
			set { origin_ = value; }
		}

		/// <summary>
		/// マテリアルを取得もしくは設定する
		/// </summary>
		public Material Material
		{
			get { return material_; }
			set { material_ = value; }
		}

		/// <summary>
		/// 有効判定を取得もしくは設定する
		/// </summary>
		public bool Enabled
		{
			get { return enabled_; }
			set { enabled_ = value; }
		}

		/// <summary>
		/// 名称を取得する
		/// </summary>
		public string Name
		{
			// Name and NavMesh have no setters, so both stay as passed to the constructor.
			get { return name_; }
		}

		/// <summary>
		/// ナビゲーション・メッシュを取得する
		/// </summary>
		public NavMesh NavMesh
		{
			// The mesh passed to the constructor must not be null, because the constructor calls
			// GetMeshes on it.
			get { return navMesh_; }
		}

		//----- メソッド -----

		/// <summary>
		/// コンストラクタ
		/// 既存のナビゲーション・メッシュからデータを作成する
		/// </summary>
		/// <param name="navMesh">既存のナビゲーション・メッシュ</param>
		/// <param name="name">このナビゲーション・メッシュを象徴する名称</param>
		/// <param name="material">マテリアル</param>
		/// <param name="enabled">有効／無効判定（有効の場合は true）</param>
		public NavMeshData( NavMesh navMesh, string name, Material material, bool enabled )
		{
			// プロパティから参照できるよう、参照を記憶する
			navMesh_ = navMesh;

			// 引数を保持する

			// 複数のメッシュで構成されるナビゲーション・メッシュ
			meshes_ = navMesh.GetMeshes();

			// マテリアル
			material_ = material;

			// 回転の起点（デフォルトは原点）
			origin_ = Vector3.zero;

			// 表示フラグ
			enabled_ = enabled;

			// 名称
			name_ = name;
		}

	}
}
