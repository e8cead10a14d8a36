/*
 * Exercises the rigid-body physics and OpenVDB operators by building small operator graphs with
 * Node and checking each evaluated result against an expected value with TestNode. Each fixture's
 * SetUp runs before every test: it points Main at the test assembly directory, registers
 * operators, then loads compounds from MaxCreationGraph/Compounds into the global context. The
 * physics tests build worlds holding one body translated to z = 10 under gravity (0, 0, -10) and
 * compare transforms read before and after stepping. The OpenVDB test writes a float grid to a
 * temporary file and reads its vertices and grid names back.
 */
using System;
using System.IO;
using NUnit.Framework;
using ViperEngine;
using ViperEngine.Util;

namespace Viper3dsMaxBridge.Tests
{
	[TestFixture]
	public class BulletPhysicsTests : ViperTestFramework
	{
		/// <summary>
		/// Resolves to MaxCreationGraph beside the test assembly; CompoundsDirectory nests
		/// Compounds inside it, and that is the folder SetUp loads.
		/// </summary>
		public static string ViperBaseDirectory
		{
			get { return Path.Combine(AssemblyDirectory, "MaxCreationGraph"); }
		}

		public static string CompoundsDirectory
		{
			get { return Path.Combine(ViperBaseDirectory, "Compounds"); }
		}

		[SetUp]
		public void SetUp()
		{
			// MaxSysRootDir is set first so that the registration and loading calls below see the
			// test assembly directory as the root.
			Main.MaxSysRootDir = AssemblyDirectory;
			Main.RegisterOperatorsWithViper(false); // force rebuild, because we can't have zero test operators in production
			Main.LoadAndRegisterCompoundsByFolder(CompoundsDirectory, ViperContext.GlobalContext, false);
		}

		[Test]
		public void TestBulletPhysics1()
		{
			// World A holds one body built from a translation to (0, 0, 10), an icosahedron of
			// 1.0, the dynamics node ibdNode and a unit Vector3; gravity is then set to (0, 0,
			// -10). t1Node is not compared in this test, and t2Node reads body 0 after a single
			// StepSimulation of 1000.
			ViperNode cwNode = Node("CreateWorld", 0);
			ViperNode ibdNode = Node("CreateRigidBodyDynamics", 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f);
			ViperNode crbNode = Node("CreateRigidBody", 
				Node("TranslationMatrix", 
					Node("Vector3", 0f, 0f, 10f)),
				Node("Vector3", 0f, 0f, 0f), Node("Icosahedron", 1.0f),
				ibdNode,
				Node("Vector3", 1f, 1f, 1f),
				false);
			ViperNode xNodeA = Node("AddRigidBody", cwNode, crbNode);
			ViperNode grav1Node = Node("SetGravity", xNodeA, Node("Vector3", 0f, 0f, -10f));
			ViperNode t1Node =
				Node("GetRigidBodyWorldTransform",
					grav1Node,
					Node("GetRigidBodyByIndex", grav1Node, 0));
			ViperNode stepNode = Node("StepSimulation", grav1Node, 1000);
			ViperNode t2Node =
				Node("GetRigidBodyWorldTransform",
					stepNode,
					Node("GetRigidBodyByIndex", stepNode, 0));

			// World B repeats the same body in a separate CreateWorld but reuses ibdNode from
			// world A, so both bodies share one dynamics node.
			ViperNode cwNodeNB = Node("CreateWorld", 0);
			ViperNode crbNodeNB = Node("CreateRigidBody", 
				Node("TranslationMatrix", 
					Node("Vector3", 0f, 0f, 10f)),
				Node("Vector3", 0f, 0f, 0f), Node("Icosahedron", 1.0f),
				ibdNode,
				Node("Vector3", 1f, 1f, 1f),
				false);

			ViperNode xNodeB = Node("AddRigidBody", cwNodeNB, crbNodeNB);
			ViperNode grav1NodeNB = Node("SetGravity", xNodeB, Node("Vector3", 0f, 0f, -10f));

			// We test that simulation 2 steps back in time is same as simulating 1 step forward in time
			// This also provides complete coverage of code paths in subsequent use of the same world,
			// plus serializing and deserializing of worlds.

			ViperNode step1NodeNB = Node("StepSimulation", grav1NodeNB, 500);
			// The second step takes the first step's world as input, so t3Node is read after two
			// consecutive steps of 500; the test expects it to equal t2Node after one step of
			// 1000.
			ViperNode step2NodeNB = Node("StepSimulation", step1NodeNB, 500);
			ViperNode t3Node =
				Node("GetRigidBodyWorldTransform",
					step2NodeNB,
					Node("GetRigidBodyByIndex", step2NodeNB, 0));
			ViperNode eqNode = Node("Equal", t2Node, t3Node);

			TestNode(eqNode, true);
		}

		[Test]
		public void TestBulletPhysics2()
		{
			// The transform read before stepping must differ from the one read after a step of
			// 1000, so a StepSimulation that leaves the body in place fails here.
			ViperNode cwNode = Node("CreateWorld", 0);
			ViperNode ibdNode = Node("CreateRigidBodyDynamics", 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f);
			ViperNode crbNode = Node("CreateRigidBody", 
				Node("TranslationMatrix", 
					Node("Vector3", 0f, 0f, 10f)),
				Node("Vector3", 0f, 0f, 0f), Node("Icosahedron", 1.0f),
				ibdNode,
				Node("Vector3", 1f, 1f, 1f),
				false);
			ViperNode xNodeA = Node("AddRigidBody", cwNode, crbNode);
			ViperNode grav1Node = Node("SetGravity", xNodeA, Node("Vector3", 0f, 0f, -10f));
			ViperNode t1Node =
				Node("GetRigidBodyWorldTransform",
					grav1Node,
					Node("GetRigidBodyByIndex", grav1Node, 0));
			ViperNode stepNode = Node("StepSimulation", grav1Node, 1000);
			ViperNode t2Node =
				Node("GetRigidBodyWorldTransform",
					stepNode,
					Node("GetRigidBodyByIndex", stepNode, 0));
			ViperNode eqNode = Node("Equal", t1Node, t2Node);

			TestNode(eqNode, false);
		}

		[Test]
		public void TestBulletPhysics3()
		{
			// This repeats the previous check across two worlds: world A is never stepped, world B
			// is stepped 500 twice, and t1Node must differ from t3Node.
			ViperNode cwNode = Node("CreateWorld", 0);
			ViperNode ibdNode = Node("CreateRigidBodyDynamics", 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f);
			ViperNode crbNode = Node("CreateRigidBody", 
				Node("TranslationMatrix", 
					Node("Vector3", 0f, 0f, 10f)),
				Node("Vector3", 0f, 0f, 0f), Node("Icosahedron", 1.0f),
				ibdNode,
				Node("Vector3", 1f, 1f, 1f),
				false);
			ViperNode xNodeA = Node("AddRigidBody", cwNode, crbNode);
			ViperNode grav1Node = Node("SetGravity", xNodeA, Node("Vector3", 0f, 0f, -10f));
			ViperNode t1Node =
				Node("GetRigidBodyWorldTransform",
					grav1Node,
					Node("GetRigidBodyByIndex", grav1Node, 0));


			ViperNode cwNodeNB = Node("CreateWorld", 0);
			ViperNode crbNodeNB = Node("CreateRigidBody", 
				Node("TranslationMatrix", 
					Node("Vector3", 0f, 0f, 10f)),
				Node("Vector3", 0f, 0f, 0f), Node("Icosahedron", 1.0f),
				ibdNode,
				Node("Vector3", 1f, 1f, 1f),
				false);

			ViperNode xNodeB = Node("AddRigidBody", cwNodeNB, crbNodeNB);
			ViperNode grav1NodeNB = Node("SetGravity", xNodeB, Node("Vector3", 0f, 0f, -10f));
			ViperNode step1NodeNB = Node("StepSimulation", grav1NodeNB, 500);
			ViperNode step2NodeNB = Node("StepSimulation", step1NodeNB, 500);
			ViperNode t3Node =
				Node("GetRigidBodyWorldTransform",
					step2NodeNB,
					Node("GetRigidBodyByIndex", step2NodeNB, 0));
			ViperNode eqNode = Node("Equal", t1Node, t3Node);

			TestNode(eqNode, false);
		}

		[Test]
		public void TestBulletPhysics4()
		{
			ViperNode cwNode = Node("CreateWorld", 0);
			ViperNode ibdNode = Node("CreateRigidBodyDynamics", 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f);
			ViperNode crbNode = Node("CreateRigidBody", 
				Node("TranslationMatrix", 
					Node("Vector3", 0f, 0f, 10f)),
				Node("Vector3", 0f, 0f, 0f), Node("Icosahedron", 1.0f),
				ibdNode,
				Node("Vector3", 1f, 1f, 1f),
				false);
			ViperNode xNodeA = Node("AddRigidBody", cwNode, crbNode);
			ViperNode grav1Node = Node("SetGravity", xNodeA, Node("Vector3", 0f, 0f, -10f));
			ViperNode t1Node =
				Node("GetRigidBodyWorldTransform",
					grav1Node,
					Node("GetRigidBodyByIndex", grav1Node, 0));
			// World A is stepped 10000 twice from its initial state.
			ViperNode stepNodeA = Node("StepSimulation", grav1Node, 10000);
			ViperNode stepNodeB = Node("StepSimulation", stepNodeA, 10000);
			ViperNode t2Node =
				Node("GetRigidBodyWorldTransform",
					stepNodeB,
					Node("GetRigidBodyByIndex", stepNodeB, 0));

			// once more with an intervening reset:

			ViperNode cwNodeNB = Node("CreateWorld", 0);
			ViperNode crbNodeNB = Node("CreateRigidBody", 
				Node("TranslationMatrix", 
					Node("Vector3", 0f, 0f, 10f)),
				Node("Vector3", 0f, 0f, 0f), Node("Icosahedron", 1.0f),
				ibdNode,
				Node("Vector3", 1f, 1f, 1f),
				false);

			ViperNode xNodeB = Node("AddRigidBody", cwNodeNB, crbNodeNB);
			ViperNode grav1NodeNB = Node("SetGravity", xNodeB, Node("Vector3", 0f, 0f, -10f));
			ViperNode step1NodeNB = Node("StepSimulation", grav1NodeNB, 5000);
			// World B is stepped 5000, reset, then stepped 10000 twice. The assertion holds only
			// if ResetWorld brings the world back to its state before the first step.
			ViperNode resetNB = Node("ResetWorld", step1NodeNB);
			ViperNode step2NodeNB = Node("StepSimulation", resetNB, 10000);
			ViperNode step3NodeNB = Node("StepSimulation", step2NodeNB, 10000);
			ViperNode t3Node =
				Node("GetRigidBodyWorldTransform",
					step3NodeNB,
					Node("GetRigidBodyByIndex", step3NodeNB, 0));
			ViperNode eqNode = Node("Equal", t2Node, t3Node);

			TestNode(eqNode, true);
		}
	}

	[TestFixture]
	public class OpenVDBTests : ViperTestFramework
	{
		public static string ViperBaseDirectory
		{
			get { return Path.Combine(AssemblyDirectory, "MaxCreationGraph"); }
		}

		public static string CompoundsDirectory
		{
			get { return Path.Combine(ViperBaseDirectory, "Compounds"); }
		}

		[SetUp]
		public void SetUp()
		{
			Main.MaxSysRootDir = AssemblyDirectory;
			Main.RegisterOperatorsWithViper(false); // force rebuild, because we can't have zero test operators in production
			Main.LoadAndRegisterCompoundsByFolder(CompoundsDirectory, ViperContext.GlobalContext, false);
		}

		[Test]
		public void TestOpenVDBWriteAndRead()
		{
			// create unique name in temp folder
			string baseName = Path.GetRandomFileName();
			// GetRandomFileName returns a random name that already has an extension, and
			// ChangeExtension replaces that extension with vdb.
			baseName = Path.ChangeExtension(baseName, "vdb");
			string tmpPathName = Path.Combine(Path.GetTempPath(), baseName);

			// build test data
			ViperNode rNode = Node("Range", 1000);
			// The Range of 1000 drives 1000 floats and 1000 vectors; each RandFloat gets its own
			// second argument, 1 to 4.
			ViperNode rfNode = Node("RandFloat", rNode, 1);
			ViperNode rvNode = Node("Vector3", Node("RandFloat", rNode, 2), Node("RandFloat", rNode, 3), Node("RandFloat", rNode, 4));

			// in the test below, we do NOT call OpenVDBInit or OpenVDBUnInit
			ViperNode createNode = Node("CreateNewOpenVDBFile", tmpPathName);
			ViperNode fnNode = Node("PutFloatArrayAsGrid", tmpPathName, "gridFloat", Node("ScaleMatrix", 0.001f), rvNode, rfNode, 0f); // note voxel size input!
			ViperNode writeNode = Node("WriteOpenVDBFile", tmpPathName);

			// AndAlso chains creating the file, putting the grid and writing the file into one
			// boolean, which TestNode expects to be true.
			ViperNode chain1Node = Node("AndAlso", createNode, fnNode);
			ViperNode chain2Node = Node("AndAlso", chain1Node, writeNode);

			TestNode(chain2Node, true);

			ViperNode verticesNode = Node("GetGridVertices", tmpPathName, "gridFloat", 3, 7);
			// A LastIndex of 999 means 1000 vertices, one per element of the Range of 1000.
			TestNode(Node("LastIndex", verticesNode), 999);

			ViperNode gridNamesNode = Node("GetGridNames", tmpPathName);
			// A LastIndex of 0 means the file lists exactly one grid name.
			TestNode(Node("LastIndex", gridNamesNode), 0);

			// test putting the same grid twice
			// the dual assignment here is just to ensure that Max does not get confused by two operators of the same type
			// in the same output variable, per the limits of the caching mechanism.

			ViperNode chain3Node = Node("AndAlso", createNode, fnNode);
			// createNode and fnNode are reused with the same temp path and grid name, so gridFloat
			// is put twice before the file is written again.
			ViperNode chain4Node = Node("AndAlso", chain3Node, fnNode);
			ViperNode chain5Node = Node("AndAlso", chain4Node, writeNode);

			TestNode(chain5Node, true);

			// The file must still list one grid name after the double put, so putting the same
			// name twice does not add a second grid.
			TestNode(Node("LastIndex", gridNamesNode), 0);
		}
	}
}
