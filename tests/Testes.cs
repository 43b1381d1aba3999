/*
 * Tests drive a player carrying Personagem and a platform carrying Plataforma through the stub,
 * sending Start, Update and collision messages by hand and setting Input and Time directly. Input
 * and Time are static, so values set in one test are still there in later tests of the same run.
 */
using UnityEngine;
using Xunit;

public class Testes
{
    private GameObject jogador = new GameObject();
    private GameObject plataforma = new GameObject { tag = "plataforma" };
    private Rigidbody2D corpo;
    private SpriteRenderer sprite;

    public Testes()
    {
        corpo = jogador.AddComponent<Rigidbody2D>();
        sprite = jogador.AddComponent<SpriteRenderer>();
        jogador.AddComponent<Personagem>();
        // The position is set before Start is sent; the motion test expects travel around x 10
        // with a range of 1.
        plataforma.transform.position = new Vector2(10, 1);
        plataforma.AddComponent<Plataforma>().distancia = 1;
        jogador.SendMessage("Start");
        plataforma.SendMessage("Start");
    }

    [Fact]
    public void AndaEViraOSprite()
    {
        Input.axes["Horizontal"] = -1;
        jogador.SendMessage("Update");
        Assert.Equal(-5, corpo.velocity.x);
        Assert.True(sprite.flipX);
        Input.axes["Horizontal"] = 1;
        jogador.SendMessage("Update");
        Assert.Equal(5, corpo.velocity.x);
        Assert.False(sprite.flipX);
    }

    [Fact]
    public void PulaDuasVezesEVoltaAPularAoTocarAlgo()
    {
        Input.buttonsDown["Jump"] = true;
        jogador.SendMessage("Update");
        Assert.Equal(5, corpo.velocity.y);
        // Once contact with anything ends, the next jump is expected to be a weaker second jump
        // (2.5 instead of 5), and a further press changes nothing; with no gravity in the stub,
        // velocity.y simply stays at 2.5.
        jogador.SendMessage("OnCollisionExit2D", new Collision2D { gameObject = new GameObject() });
        jogador.SendMessage("Update");
        Assert.Equal(2.5f, corpo.velocity.y);
        jogador.SendMessage("Update");
        Assert.Equal(2.5f, corpo.velocity.y);
        // Touching any object, not only the platform, is expected to restore the full jump.
        jogador.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = new GameObject() });
        jogador.SendMessage("Update");
        Assert.Equal(5, corpo.velocity.y);
    }

    [Fact]
    public void SoAPlataformaLevaOJogador()
    {
        // An object without the "plataforma" tag must not become the player's parent.
        jogador.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = new GameObject() });
        Assert.Null(jogador.transform.parent);
        Collision2D toque = new Collision2D { gameObject = plataforma };
        jogador.SendMessage("OnCollisionEnter2D", toque);
        Assert.Same(plataforma.transform, jogador.transform.parent);
        jogador.SendMessage("OnCollisionExit2D", toque);
        Assert.Null(jogador.transform.parent);
    }

    [Fact]
    public void PlataformaVaiEVoltaEmTornoDoInicio()
    {
        Time.deltaTime = 0.1f;
        // With deltaTime 0.1 each step moves 0.5; the expected values pass 10 ± 1 by one step,
        // reaching 11.5 and 8.5, before turning back.
        foreach (float x in new[] { 10.5f, 11, 11.5f, 11, 10.5f, 10, 9.5f, 9, 8.5f, 9 })
        {
            plataforma.SendMessage("Update");
            Assert.Equal(x, plataforma.transform.position.x);
        }
    }
}
