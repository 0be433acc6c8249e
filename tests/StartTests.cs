/*
 * Checks what Start builds from the shipped data. Templates are keyed by name with their configs
 * filled in, and '$type' values given by short name are resolved through the registered implicit
 * namespaces. Each entity created from a template carries one component per config, in the
 * configs' order. Load exercises the serializer rules without a running game.
 */
using System;
using System.Linq;

using Newtonsoft.Json;
using Xunit;

using Game.Components;
using Game.Session.Board;
using Game.Session.Entities.Components;
using Game.Session.Entities.Config;
using static Tests.TestGame;

namespace Tests {

public class StartTests {

  [Fact]
  public void StartLoadsTheTemplatesFromData() {
    Start();
    var office = Template("office");
    Assert.Equal("office", office.template);
    // ToString is built from the template name.
    Assert.Equal("[Template office]", office.ToString());
    Assert.Equal(2, office.workplace.workers);
    Assert.Equal(17f, office.workplace.workhours.to);
    Assert.Equal(SelectionMode.Unit, office.selection.mode);
    Assert.Equal(2, office.sprite.animations["busy"].Count);
    Assert.True(office.HasConfig<WorkplaceConfig>());
    Assert.False(Template("worker").HasConfig<WorkplaceConfig>());
    // "$type": "GameStateModifierConfig" resolved in the implicit namespace Game.Systems.Values.
    Assert.Equal(10f, Template("closet").closet.provides[0].provides.Evaluate());
  }

  [Fact]
  public void ShortTypeNamesResolveOnlyInImplicitNamespacesAndToStringNeedsIdent() {
    Assert.NotNull(Load<PlacementConfig>("{'reqs':{'$type':'PlacementRequirements'}}").reqs);
    Assert.Throws<JsonSerializationException>(() =>
      Load<PlacementConfig>("{'reqs':{'$type':'NoSuchRequirements'}}"));
    // A template loaded from empty JSON has no name, and ToString throws instead of printing an
    // empty one.
    Assert.Throws<NullReferenceException>(() => Load<EntityTemplate>("{}").ToString());
  }

  [Fact]
  public void EntitiesGetOneComponentPerConfig() {
    Start();
    var entityman = Game.Game.ctx.entityman;
    var office = entityman.Create(Template("office"), new GridPos(2, 1));
    // The first entity created after Start gets id 1.
    Assert.Equal(1, office.id);
    var configs = MideTra.Serializer.TypeUtils.GetMemberInstances<BaseConfig>(office.config);
    // Component types follow the order of the config members, with each config naming its own
    // component type.
    Assert.Equal(configs.Select(c => c.GetComponentType()), office.components.Select(c => c.GetType()));
    Assert.Contains(office.components, c => c is SpriteComponent);
    // Components hold the template's config objects themselves, not copies.
    Assert.Same(office.config.placement, office.components.placement.config);
    Assert.Same(office.config.workplace, office.components.OfType<WorkplaceComponent>().Single().config);
    Assert.Same(office, entityman.Find(office.id));
    // Removing without shutdown still drops the entity from lookup straight away.
    entityman.Remove(office, shutdown: false);
    Assert.Null(entityman.Find(office.id));
  }

} // class StartTests

} // namespace Tests
